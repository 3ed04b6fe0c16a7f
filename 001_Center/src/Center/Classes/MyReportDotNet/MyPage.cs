/*
 * Takes a snapshot of an engine page at construction and hands its values out through internal
 * getters. The constructor also derives a title from the section index, removes duplicate merged
 * ranges, and narrows the visibility flag to pages whose reports hold a graphic.
 */
#region Includes

using System;
using System.Linq;
using System.Collections.Generic;


using mrPage;


#endregion

namespace Center.Classes.MyReportDotNet
{
    public sealed class MyPage
    {
        #region Attributs

        readonly String m_Nom;
        readonly bool m_IsEntete;
        readonly String m_Libelle;
        readonly String m_NomPrecedentCell;
        readonly List<MyReport_> m_Reports;
        readonly List<MyFusion> m_ListeFusion;
        readonly int m_NombreLigne;
        readonly int m_NombreColonne;
        readonly bool m_Visible;
        readonly bool m_CentPourcent;
        readonly List<int> m_TailleLigne;
        readonly List<int> m_TailleColonne;
        readonly String m_CouleurFondHTML;
        readonly String m_ImageFond;
        readonly mrConstante.TAlignementHorzType m_ImageFondAlignHorz;
        readonly mrConstante.TAlignementVertType m_ImageFondAlignVert;
        readonly mrConstante.TRepetitionType m_ImageFondRepetition;
        readonly String m_StyleCss;

        #endregion

        #region Constructeur

        /// <summary>
        /// An indexSection of -1 marks the header page and gives the title "PAGEENTETE"; any other
        /// index is appended, so 3 gives "PAGE3".
        /// </summary>
        internal MyPage(TmrPage page, int indexSection)
        {
            m_Nom = page.Nom;
            m_IsEntete = page.IsEntete;
            m_Libelle = page.Libelle;
            m_NomPrecedentCell = "PAGE" + (indexSection == -1 ? "ENTETE" : indexSection.ToString());
            // ToList builds new lists, so later changes to the engine page's collections do not
            // reach this object.
            m_Reports = page.mrReportList.AsEnumerable().ToList();
            // Merged ranges with identical bounds are kept once, compared through
            // EqualityCompararerFusion.
            m_ListeFusion = page.mrFusionList.AsEnumerable().Distinct(new EqualityCompararerFusion()).ToList();
            m_NombreLigne = page.NombreLigne;
            m_NombreColonne = page.NombreColonne;
            m_Visible = page.IsVisible;
            // A page flagged visible stays visible only if some report's cell matrix has a
            // graphic. With no reports, Any returns false and the page is hidden.
            if (m_Visible)
                m_Visible = m_Reports.Any(_ => _.GetReport().mrMatriceCellule.mrHasGraphique);
            m_CentPourcent = page.IsCentPourcent;
            m_TailleLigne = page.mrTailleLigneList.AsEnumerable().ToList();
            m_TailleColonne = page.mrTailleColonneList.AsEnumerable().ToList();
            m_CouleurFondHTML = page.CouleurFondHTML;
            m_ImageFond = page.ImageFond;
            m_ImageFondAlignHorz = page.ImageFondAlignHorz;
            m_ImageFondAlignVert = page.ImageFondAlignVert;
            m_ImageFondRepetition = page.ImageFondRepetition;
            m_StyleCss = page.StyleCSS;
        }

        #endregion

        /// <summary>
        /// Returns the narrowed flag from the constructor, not page.IsVisible.
        /// </summary>
        public bool IsAfficher => GetIsVisible();

        internal string GetName()
        {
            return m_Nom;
        }

        internal bool GetIsHeader()
        {
            return m_IsEntete;
        }

        internal string GetLabel()
        {
            return m_Libelle;
        }

        /// <summary>
        /// Returns the "PAGE…" title built in the constructor, not the page name.
        /// </summary>
        internal string GetPageTitle()
        {
            return m_NomPrecedentCell;
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy, so a caller's changes are seen by
        /// this page; the other list getters behave the same way.
        /// </summary>
        internal List<MyReport_> GetReports()
        {
            return m_Reports;
        }

        internal List<MyFusion> GetFusions()
        {
            return m_ListeFusion;
        }

        internal int GetLineCount()
        {
            return m_NombreLigne;
        }

        internal int GetColumnCount()
        {
            return m_NombreColonne;
        }

        internal bool GetIsVisible()
        {
            return m_Visible;
        }

        internal bool GetIsFullWidth()
        {
            return m_CentPourcent;
        }

        internal List<int> GetLineSizes()
        {
            return m_TailleLigne;
        }

        internal List<int> GetColumnSizes()
        {
            return m_TailleColonne;
        }

        internal string GetBackColorHtml()
        {
            return m_CouleurFondHTML;
        }

        internal string GetImageBackground()
        {
            return m_ImageFond;
        }

        internal mrConstante.TAlignementHorzType GetHorizontalAlignment()
        {
            return m_ImageFondAlignHorz;
        }

        internal mrConstante.TAlignementVertType GetVerticalAlignment()
        {
            return m_ImageFondAlignVert;
        }

        internal mrConstante.TRepetitionType GetRepetition()
        {
            return m_ImageFondRepetition;
        }

        internal string GetStyleCss()
        {
            return m_StyleCss;
        }
    }
}
