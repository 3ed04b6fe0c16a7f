using System.Text.RegularExpressions;

namespace MyGlobal.FW.Helper
{
    public static class RegexHelper
    {
        /// <summary>
        /// Reads the value stored for a key in a settings text made of entries
        /// KEY="key" Value="value"; "" when the key is absent.
        /// </summary>
        public static string LireValeur(string cle, string contenu)
        {
            if (string.IsNullOrEmpty(contenu))
                return string.Empty;
            var match = Regex.Match(contenu, "KEY=\"" + Regex.Escape(cle) + "\"\\s+Value=\"(?<valeur>[^\"]*)\"");
            return match.Success ? match.Groups["valeur"].Value : string.Empty;
        }

        /// <summary>Replaces the value of one item (key=value;) of a connection string.</summary>
        public static string RemplacerValeurConnectionstring(string connectionString, string cle, string valeur)
        {
            return Regex.Replace(connectionString, "(?<=(^|;)\\s*" + Regex.Escape(cle) + "\\s*=)[^;]*",
                valeur.Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>Removes the hidden __VIEWSTATE input from a page's HTML.</summary>
        public static string RetirerBaliseViewState(string html)
        {
            if (string.IsNullOrEmpty(html))
                return html;
            return Regex.Replace(html, "<input[^>]*name=\"__VIEWSTATE\"[^>]*/?>", string.Empty, RegexOptions.IgnoreCase);
        }

        /// <summary>Keeps only the letters and digits of a serial number.</summary>
        public static string ValidateNumSerie(string numSerie)
        {
            return Regex.Replace(numSerie ?? string.Empty, "[^A-Za-z0-9]", string.Empty);
        }
    }
}
