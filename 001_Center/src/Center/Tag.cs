/*
 * Mutable holder for a tag's id, name, background colour and text colour, all kept as plain
 * strings without validation. The backing fields are hidden from the debugger, so only the
 * properties appear there.
 */
using System.Diagnostics;

namespace Center
{
    public class Tag
    {
        #region Propriétés

        /// <summary>
        /// Never hides the field in debugger variable windows, avoiding a duplicate of each
        /// property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Nom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Couleur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CouleurTexte;
        #endregion

        #region Constructeur
        /// <summary>
        /// Assigns through the properties and accepts null for any argument.
        /// </summary>
        public Tag(string id, string nom, string couleur, string couleurTexte)
        {
            Id = id;
            Nom = nom;
            Couleur = couleur;
            CouleurTexte = couleurTexte;
        }
        #endregion

        #region Accesseurs


        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Nom
        {
            get { return _Nom; }
            set { _Nom = value; }
        }

        public string Couleur
        {
            get { return _Couleur; }
            set { _Couleur = value; }
        }

        public string CouleurTexte
        {
            get { return _CouleurTexte; }
            set { _CouleurTexte = value; }
        }
        #endregion
    }
}
