/*
 * Holds one column of a statistics report: its rows, size, owning report and position. Every
 * property is a plain get/set, except Lignes, which is read-only and starts as the empty list the
 * constructor sets.
 */
using Center.Classes.MyReportDotNet;
using System.Collections.Generic;
using System.Diagnostics;

namespace Center.Classes
{
    /// <summary>
    /// Une colonne d'un report de type statistques
    /// </summary> 
    public sealed class Colonne
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Ligne> _lignes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _taille;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MyReport_ _report;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _position;

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="Colonne"/>.
        /// </summary>
        public Colonne()
        {
            setLignes(new List<Ligne>());
        }

        /// <summary>
        /// Rows are added by changing the returned list. With no public setter, callers can't
        /// replace the list itself.
        /// </summary>
        public List<Ligne> Lignes
        {
            get { return _lignes; }
        }

        private void setLignes(List<Ligne> value)
        {
            _lignes = value;
        }

        public int Taille
        {
            get { return _taille; }
            set { _taille = value; }
        }

        public MyReport_ Report
        {
            get { return _report; }
            set { _report = value; }
        }

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
    }
}
