/*
 * Serializes a workbook of reports into an XML string. The root is Feuilles, with one Feuille per
 * displayed page and one Report element per report on it. For tabular reports, each table is
 * written out cell by cell. Tables are built once per report at the start, kept in a dictionary
 * keyed by report instance, and then looked up while the pages are walked. EqualityComparerNom
 * matches reports by name without regard to case. GenererXML does not use it: its dictionary
 * relies on MyReport_'s default equality.
 */
using DisplayMode = Center.Classes.MyReportDotNet.EnumTypeReport;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Center.Classes.MyReportDotNet;

namespace Center.COM_WEB
{
    /// <summary>
    /// Only one instance exists, Defaut, because the constructor is private.
    /// </summary>
    public sealed class EqualityComparerNom : IEqualityComparer<MyReport_>
    {
        private EqualityComparerNom()
        {
        }

        public static readonly EqualityComparerNom Defaut = new EqualityComparerNom();

        /// <summary>
        /// Names are compared ordinally and case is ignored, so reports named "Ventes" and "VENTES"
        /// are equal.
        /// </summary>
        public bool Equals(MyReport_ x, MyReport_ y)
        { return string.Equals(x.GetNom(), y.GetNom(), System.StringComparison.OrdinalIgnoreCase); }

        /// <summary>
        /// The hash is taken from the same GetNom value that Equals compares.
        /// </summary>
        public int GetHashCode(MyReport_ obj)
        { return MyGlobal.FW.Helper.HashCodeHelper.GetHashCode(obj.GetNom()); }
    }

    public static class GenerateurXML
    {
        public static string GenererXML(MyClasseur classeur)
        {
            // On prépare un dictionnaire des tableaux par report (les pages ont les mêmes instances, deux reports peuvent avoir le même titre)
            Dictionary<MyReport_, List<MyTableau>> dic_tab = new Dictionary<MyReport_, List<MyTableau>>();
            // Tables are built only for reports that are not graphic, not drillthrough and not
            // shown as Titre. Dictionary.Add throws if GetReports yields the same report instance
            // twice.
            foreach (var rpt in classeur.GetReports())
            {
                if (!rpt.IsReportGraphique() && !rpt.IsDrillthrough() && rpt.GetDisplay() != DisplayMode.Titre)
                    dic_tab.Add(rpt, rpt.BuildTables(true, false, false));
            }

            // On prépare le XML
            XElement el_feuilles = new XElement("Feuilles");

            el_feuilles.Add(new XAttribute("Nom", classeur.Name));
            // Hidden pages are skipped. Position still uses the index in the full GetPages list,
            // so with pages A (hidden), B and C, B gets Position 1 and C gets 2.
            foreach (var sheet in classeur.EnumeratePages().Where(pg => pg.IsAfficher))
            {
                XElement el_sheet = new XElement("Feuille");
                el_feuilles.Add(el_sheet);
                el_sheet.Add(new XAttribute("Nom", sheet.GetName()));
                // Sheetprotect is always written as false.
                el_sheet.Add(new XAttribute("Sheetprotect", false));
                el_sheet.Add(new XAttribute("Position", classeur.GetPages().IndexOf(sheet)));
                foreach (var report in sheet.GetReports())
                {
                    XElement el_rpt = new XElement("Report");
                    el_sheet.Add(el_rpt);
                    // The attribute names differ from the getters that feed them. Colonnes holds
                    // the maximum record count, and PosX, PosY and IsVisibleTitre hold pagination
                    // settings.
                    el_rpt.Add(new XAttribute("Disposition", MyConvert.DeleteHtmlTag(report.GetDisplay())));
                    el_rpt.Add(new XAttribute("Colonnes", report.GetNbEnregistrementMaximum()));
                    el_rpt.Add(new XAttribute("PosX", report.GetSiPlusDeNEnregistrementParPage()));
                    el_rpt.Add(new XAttribute("PosY", report.GetIsRenvoyerLesLibellesAChaqueSautDePage()));
                    el_rpt.Add(new XAttribute("IsVisibleTitre", report.GetDynamiquePagination()));
                    // TitreHorsReport is written only for reports that are not exclusive.
                    if (!report.GetExclusif())
                        el_rpt.Add(new XElement("TitreHorsReport", report.GetModeGestionDesColonnes()));
                    // This repeats the filter used when filling dic_tab. The indexer below throws
                    // KeyNotFoundException unless the page returns the same instances as
                    // classeur.GetReports().
                    if (!report.IsReportGraphique() && !report.IsDrillthrough() && report.GetDisplay() != DisplayMode.Titre)
                    {
                        var tabs = dic_tab[report];
                        XElement el_tabs = new XElement("LesTableaux");
                        el_rpt.Add(el_tabs);
                        el_tabs.Add(new XAttribute("NombreTableau", tabs.Count));
                        foreach (var tab in tabs)
                        {
                            XElement el_tab = new XElement("Tableau");
                            el_tabs.Add(el_tab);
                            el_tab.Add(new XAttribute("NbLignes", tab.NombreLigne));
                            el_tab.Add(new XAttribute("NbColonnes", tab.NombreColonne));
                            el_tab.Add(new XAttribute("NombreRupture", tab.NombreRupture));
                            // When a table has no break values, ValeurRupture is left out, but
                            // NombreRupture is still written as 0.
                            if (tab.NombreRupture != 0)
                            {
                                XElement el_tabRpt = new XElement("ValeurRupture");
                                el_tab.Add(el_tabRpt);
                                foreach (var rq in tab.ValeurRuptures)
                                {
                                    el_tabRpt.Add(new XElement("Valeur", rq));
                                }
                            }
                            XElement el_LignesInt = new XElement("LignesTableau");
                            el_tab.Add(el_LignesInt);
                            // Each table row becomes an element named Colonnes that holds that
                            // row's cells.
                            for (int ligne = 0; ligne < tab.NombreLigne; ligne++)
                            {
                                XElement el_ColonnesInt = new XElement("Colonnes");
                                el_LignesInt.Add(el_ColonnesInt);
                                for (int colonne = 0; colonne < tab.NombreColonne; colonne++)
                                {
                                    // Empty cells are dropped with no placeholder. A row of empty,
                                    // X, Y therefore gives two Cellule elements, and column
                                    // position can't be recovered from their order.
                                    if (!tab.IsCelluleVide(ligne, colonne))
                                    {
                                        XElement el_Cellule = new XElement("Cellule");
                                        el_ColonnesInt.Add(el_Cellule);
                                        el_Cellule.Add(new XAttribute("Disposition", tab.GetDispositionCellule(ligne, colonne)));
                                        el_Cellule.Add(new XAttribute("ChampUnique", tab.GetUniqueIDChampCellule(ligne, colonne)));
                                        el_Cellule.Add(new XElement("Valeur", tab.GetValeurCellule(ligne, colonne)));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // XElement.ToString() returns indented XML with no XML declaration.
            return el_feuilles.ToString();
        }
    }
}
