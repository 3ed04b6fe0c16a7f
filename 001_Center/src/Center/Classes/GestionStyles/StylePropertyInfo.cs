using System.Diagnostics;

namespace Center.Classes.GestionStyles
{
    /// <summary>
    /// Status représentant une propriété CSS appartenant et identifiable à une classe CSS.
    /// </summary>
    /// <exclude />
    [DebuggerDisplay("Priorite = {Priorite}, Nom = {NomClasseCss}, Property = {CssProperty}")]
    public struct StylePropertyInfo
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="cssproperty">Propriété CSS.</param>
        /// <param name="nomclassecss">Nom de la classe CSS.</param>
        /// <param name="priorite">Priorité de la propriété sur la classe CSS.</param>
        /// <param name="isSpecifiqueBordure">True : il s'agit d'un style de bordure avec une spécificitée CSS nouveau. False : pas d'une propriété de bordure avec spécificité CSS.</param>
        public StylePropertyInfo(string cssproperty, string nomclassecss, int priorite, bool isSpecifiqueBordure)
        {
            // All four fields are readonly and set only here, so an instance never changes after
            // construction; the default value has null names and priority 0.
            this.priorite = priorite;
            this.nomclassecss = nomclassecss;
            this.cssproperty = cssproperty;
            this.isSpecifiqueBordure = isSpecifiqueBordure;
        }

        /// <summary>
        /// Obtient la priorité de la propriété sur l'ensemble de la classe CSS.
        /// </summary>
        public int Priorite
        {
            get
            {
                return this.priorite;
            }
        }

        /// <summary>
        /// Obtient le nom de la classe CSS.
        /// </summary>
        public string NomClasseCss
        {
            get
            {
                return this.nomclassecss;
            }
        }

        /// <summary>
        /// Obtient la propriété CSS.
        /// </summary>
        public string CssProperty
        {
            // This text is the grouping key in StyleHelper.FactoriserStyles: two properties merge
            // only when it matches exactly.
            get
            {
                return this.cssproperty;
            }
        }

        /// <summary>
        /// Obtient si il s'agit de la gestion des bordures spécifiques.
        /// </summary>
        public bool IsSpecifiqueBordure
        {
            get
            {
                return this.isSpecifiqueBordure;
            }
        }

        /// <summary>
        /// Fields are hidden from the debugger; DebuggerDisplay and the properties show the same
        /// values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int priorite;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string nomclassecss;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string cssproperty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isSpecifiqueBordure;
    }
}
