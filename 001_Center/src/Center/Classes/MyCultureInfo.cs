using System;

namespace Center.Classes
{
    /// <summary>
    /// Classe permettant de stocker le nom ainsi que le nom de la langue pour une culture.
    /// </summary>
    /// <exclude />
    [Serializable]
    public class MyCultureInfo
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="culture">La culture.</param>
        /// <param name="labellangue">Le label de la culture en français.</param>
        public MyCultureInfo(string culture, string labellangue)
        {
            // Both values are stored unchecked and are get-only afterwards. Under [Serializable],
            // binary serialization stores their compiler-generated backing fields.
            this.CultureName = culture;
            this.LabelLangue = labellangue;
        }

        /// <summary>
        /// Obtient le nom de la culture.
        /// </summary>
        public string CultureName { get; }

        /// <summary>
        /// Obtient le nom de la langue de la culture.
        /// </summary>
        public string LabelLangue { get; }
    }
}
