using mrFormatCellule;
using mrMoteurDimension;
using MyBuilder.Wrapper.BI.Interface;
using MyKernel.Wrapper.BI.Interface;
using MyKernel.Wrapper.BI.MyEnum;
using System.Collections.Generic;
using System.Linq;

namespace Center.Classes.MyReportDotNet
{
    /// <summary>
    /// Wraps a report table for the BI builder. Row, column, merge and break data are copied once
    /// in the constructor, so later changes to the wrapped table do not show in those properties;
    /// the cell accessors read the live table on every call.
    /// </summary>
    public partial class MyTableau : ITableau
    {
        /// <summary>
        /// Le tableau du MyReport
        /// </summary>
        private readonly TmrTableauSimple tableau;

        /// <summary>
        /// Information de base sur ce tableau
        /// </summary>
        private readonly NamedLabel label;

        /// <summary>
        /// Le tableau du MyReport
        /// </summary>
        public TmrTableauSimple Tableau
        {
            get { return tableau; }
        }

        public MyTableau(TmrTableauSimple tableau, bool isEntete)
        {
            this.tableau = tableau;

            // The label text comes from the string table and depends only on whether this is a
            // header table.
            if (isEntete)
                label = new NamedLabel(StringTable.aqn(503616216));
            else
                label = new NamedLabel(StringTable.aqn(503616175));

            NombreLigne = tableau.GetHauteur(false);
            NombreColonne = tableau.GetLargeur(false);

            // Fusions is a new list built once here, so the caller can change it without touching
            // the wrapped table.
            Fusions = tableau.mrFusionList.AsEnumerable().ToList();

            // ValeurRuptures has exactly NombreRupture entries, indexed from 0 to NombreRupture -
            // 1. Its type is object[], but every entry stored here is a string.
            NombreRupture = tableau.CountRupture;
            ValeurRuptures = new string[NombreRupture];
            for (var i = 0; i < NombreRupture; i++)
            {
                ValeurRuptures[i] = tableau.get_ValeurRupture(i);
            }
        }

        #region ITableau

        /// <summary>
        /// Le nombre de ligne que possède le tableau
        /// </summary>
        public int NombreLigne { get; private set; }

        /// <summary>
        /// Le nombre de colonne que possède le tableau
        /// </summary>
        public int NombreColonne { get; private set; }

        /// <summary>
        /// Liste des fusions que contient le tableau
        /// </summary>
        public List<MyFusion> Fusions { get; private set; }

        /// <summary>
        /// Le nombre de rupture que possède le tableau
        /// </summary>
        public int NombreRupture { get; private set; }

        /// <summary>
        /// Les valeurs de ruptures de lignes ou colonnes
        /// </summary>
        public object[] ValeurRuptures { get; private set; }

        /// <summary>
        /// Permet de savoir si une cellule existe ou non
        /// </summary>
        public bool IsCelluleVide(int ligne, int colonne)
        {
            // A cell with no object counts as empty; the other accessors use the same null test.
            return tableau.get_Cellule(ligne, colonne) == null;
        }

        /// <summary>
        /// La disposition d'une cellule par rapport à notre enregistrement
        /// </summary>
        public TDispositionCelluleType GetDispositionCellule(int ligne, int colonne)
        {
            // An empty cell reports mrDispositionCelluleNone instead of throwing.
            return tableau.get_Cellule(ligne, colonne) == null ? TDispositionCelluleType.mrDispositionCelluleNone : tableau.get_Cellule(ligne, colonne).Emplacement;
        }

        /// <summary>
        /// La valeur d'une cellule du tableau
        /// </summary>
        public string GetValeurCellule(int ligne, int colonne)
        {
            // An empty cell gives string.Empty, never null, so it looks the same as a cell whose
            // value is empty.
            return tableau.get_Cellule(ligne, colonne) == null ? string.Empty : tableau.get_Cellule(ligne, colonne).Valeur;
        }



        /// <summary>
        /// La valeur de l'OID d'un champ de la cellule
        /// </summary>
        public string GetUniqueIDChampCellule(int ligne, int colonne)
        {
            // Both the cell and its field may be absent; either case returns string.Empty.
            if (tableau.get_Cellule(ligne, colonne) == null)
                return string.Empty;
            if (tableau.get_Cellule(ligne, colonne).mrChamp == null)
                return string.Empty;

            return tableau.get_Cellule(ligne, colonne).mrChamp.UniqueID();
        }

        /// <summary>
        /// L'enregistrement d'une cellule du tableau
        /// </summary>
        public MyEnregistrement GetEnregistrementCellule(int ligne, int colonne)
        {
            // Precondition: the cell exists and has a record. IsEnregistrementCelluleNull tells
            // whether that holds.
            return new MyEnregistrement(tableau.get_Cellule(ligne, colonne).mrEnregistrement);
        }

        /// <summary>
        /// Si il y a une alerte 1 sur la cellule
        /// </summary>
        public bool IsCelluleAlerte1Enabled(int ligne, int colonne)
        {
            // The short-circuit returns false for an empty cell before the alert flag is read. The
            // same pattern applies to alerts 2 and 3.
            return tableau.get_Cellule(ligne, colonne) != null && tableau.get_Cellule(ligne, colonne).IsAlerte1Enabled;
        }

        /// <summary>
        /// Si il y a une alerte 2 sur la cellule
        /// </summary>
        public bool IsCelluleAlerte2Enabled(int ligne, int colonne)
        {
            return tableau.get_Cellule(ligne, colonne) != null && tableau.get_Cellule(ligne, colonne).IsAlerte2Enabled;
        }

        /// <summary>
        /// Si il y a une alerte 3 sur la cellule
        /// </summary>
        public bool IsCelluleAlerte3Enabled(int ligne, int colonne)
        {
            return tableau.get_Cellule(ligne, colonne) != null && tableau.get_Cellule(ligne, colonne).IsAlerte3Enabled;
        }

        /// <summary>
        /// Si l'enregistrement de la cellule est null
        /// </summary>
        public bool IsEnregistrementCelluleNull(int ligne, int colonne)
        {
            // True when there is no cell or when the cell has no record. Check this before calling
            // GetEnregistrementCellule or EnumererValeurEnregistrement.
            return tableau.get_Cellule(ligne, colonne) == null || tableau.get_Cellule(ligne, colonne).mrEnregistrement == null;
        }


        /// <summary>
        /// Valeur distinct d'un champ
        /// </summary>
        public IEnumerable<string> EnumererValeurEnregistrement(int ligne, int colonne)
        {
            // Runs lazily, so nothing is read until the caller iterates. It yields one trimmed
            // value per record of the query's table, and duplicates are kept. The cell and its
            // record must exist.
            foreach (var enregistrement in tableau.get_Cellule(ligne, colonne).mrEnregistrement.mrModele.mrRequete.mrTableau.Enregistrements(false).Enu())
            {
                // The cell is fetched again for each record, and the column index is its
                // mrIndiceDimensionUnique.
                yield return enregistrement.mrValeurs[tableau.get_Cellule(ligne, colonne).mrIndiceDimensionUnique].Valeur.Trim();
            }
        }

        /// <summary>
        /// Retourne les données de l'alerte d'une cellule
        /// </summary>
        public MyAlerte GetAlerte(int ligne, int colonne)
        {
            // Precondition: the cell exists, because the alert is built from its field.
            return new MyAlerte(tableau.get_Cellule(ligne, colonne).mrChamp);
        }

        #endregion
    }




    /// <summary>
    /// A sort wrapper: true gives mrTriCroissant, false gives mrTriInverse.
    /// </summary>
    public class MyTri : ITriBase
    {
        public MyTri(bool isCroissant)
        {
            TypeTri = isCroissant ? EnumTri.Croissant : EnumTri.Decroissant;
        }

        public EnumTri TypeTri { get; private set; }
    }
}
