using System.Collections.Generic;
using System.Diagnostics;
using MyTableur.FW;

namespace Center.Classes
{
    /// <summary>Représente une ligne d'un rapport pour système.</summary>
    /// <exclude />
    public sealed class Ligne
    {
        /// <summary>Constructeur.</summary>
        public Ligne()
        {
            // Colonnes starts as an empty list and has no public setter; the list itself is
            // returned, so columns are added through it.
            this.SetColonnes(new List<Colonne>());
        }

        /// <summary>Obtient les colonnes de la ligne.</summary>
        public List<Colonne> Colonnes
        {
            get { return this.colonnes; }
        }

        /// <summary>Initialiser les colonnes.</summary>
        /// <param name="colonnes">Une liste de <see cref="Colonne"/>.</param>
        private void SetColonnes(List<Colonne> colonnes)
        {
            this.colonnes = colonnes;
        }
        
        /// <summary>Obtient ou définit la taille de la ligne.</summary>
        public int Taille
        {
            // Taille and Position take any int, with no range check here.
            get { return this.taille; }
            set
            {
                this.taille = value;
            }
        }

        /// <summary>Obtient ou définit la position de ligne par rapport à ligne 0 (l'entête exclu).</summary>
        public int Position
        {
            // Counted from row 0 with the header excluded, so the first data row has position 0.
            get { return this.position; }
            set
            {
                this.position = value;
            }
        }

        /// <summary>Colonnes de la ligne.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Colonne> colonnes;

        /// <summary>Taille de la ligne.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int taille;

        /// <summary>Position de la ligne.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int position;
    }
}
