using System;

namespace MyGlobal.Annexe
{
    /// <summary>An internal fault of the program (a value it cannot handle).</summary>
    [Serializable]
    public class InterneException : Exception
    {
        public InterneException(string message) : base(message)
        {
        }
    }
}
