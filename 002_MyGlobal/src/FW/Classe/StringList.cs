using System.Collections.Generic;
using System.Linq;

namespace MyGlobal.FW.Classe
{
    /// <summary>A list of strings with its comma-separated text (values holding a comma or a quote are quoted).</summary>
    public class StringList : List<string>
    {
        public string CommaText
        {
            get
            {
                return string.Join(",", this.Select(s => s.IndexOfAny(new[] { ',', '"', ' ' }) >= 0
                    ? "\"" + s.Replace("\"", "\"\"") + "\"" : s));
            }
        }
    }
}
