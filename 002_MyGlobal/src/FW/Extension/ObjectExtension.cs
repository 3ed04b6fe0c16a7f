using System;
using System.Linq;

namespace MyGlobal.FW.Extension
{
    public static class ObjectExtension
    {
        /// <summary>True when the value equals one of the values given; false for a null list.</summary>
        public static bool IsIn<T>(this T valeur, params T[] valeurs)
        {
            return valeurs != null && valeurs.Contains(valeur);
        }
    }
}
