using System;
using System.Text.RegularExpressions;

namespace Center.COM_WEB
{
    internal static class MyConvert
    {
        /// <summary>The text of a value without its HTML tags.</summary>
        internal static object DeleteHtmlTag(object valeur)
        {
            return Regex.Replace(Convert.ToString(valeur) ?? string.Empty, "<[^>]*>", string.Empty);
        }
    }
}
