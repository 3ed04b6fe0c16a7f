using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Web.UI.WebControls;
using mrReport;
using mrConstante;
using mrRangeWeb;
using mrProjetWeb;
using mrPage;
using mrReporting;
using mrMoteurDimension;
using mrFormatCellule;
using mrFusion;
using mrFiltreReport;
using mrGenerateurEnregistrementList;
using DisplayMode = Center.Classes.MyReportDotNet.EnumTypeReport;
using ListItem = TableItem;

namespace Center.Classes.MyReportDotNet
{
    public sealed partial class MyReport_ : MyBuilder.Wrapper.BI.Interface.IReportRupture
                                      , MyBuilder.Wrapper.BI.Interface.IReportFormat
    {

        private readonly TmrReport mrReport_;
        private readonly NamedLabel mrTableurWeb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string Nom__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string MasterId__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TReportType ReportType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DisplayMode ChampAxe__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool AfficherTitre__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int NbEnregistrementMaximum__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int SiPlusDeNEnregistrementParPage__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsRenvoyerLesLibellesAChaqueSautDePage__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool DynamiquePagination__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool NePasAfficherLesDetails__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string Titre__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IEnumerable<string> ListeProprieteFiltreExclu__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool Exclusif__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string ModeGestionDesColonnes__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int NombreColonneDatour__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int AlerteAffichageColonneMax__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsAfficherLibelleLigne__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsNePasAfficherLesLibellesLignesIdentique__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ReportConteneurIsAfficherLibelleColonne__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ReportConteneurIsAfficherLibelleLigne__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ReportDetailIsAfficherLibelleColonne__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int NombreLigneHautTableauDetail__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int NombreColonneGaucheTableauDetail__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsVisible__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsDebut__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAlignementHorzType AlignementHorzType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAlignementVertType AlignementVertType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAlignementIndicateurType AlignementIndicateurType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string NomFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat AffectationFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string NomCleListFormatCellule__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string ValeurDefautCondition__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> ListeIndicateur___;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> ListeIndicateurPie___;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> ListeIndicateurPieCategorie___;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> ListeIndicateurPieValeur___;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<MyBuilder.Wrapper.BI.Interface.IChampRupture> ChampRuptures__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> ListeIndicateurBarre___;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> ListeIndicateurBarreSerie___;
        private readonly Dictionary<TDispositionCelluleType, MyFormat> ListMyFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TGraphiqueType GraphiqueType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TGraphiqueSousType GraphiqueTypeSousType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string GraphiqueTypeIndicateur__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string GraphiqueTypeIndicateurPie__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string GraphiqueTypeIndicateurPieCategorie__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueEnX__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueAvecCluster__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueEnDataTable__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueEnDataTableSeriesSurLigne__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueEn2D__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueComplement__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueBarreEmpile__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsGraphiqueAfficherLesLibelleX__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int GraphiqueModeleInformationPie__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool GraphiqueAfficherLegende__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string GraphiqueTypeIndicateurBarre__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string GraphiqueTypeIndicateurBarreSerie__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string ZAxisTitle__;
        private readonly int LargeurGraphique__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int HauteurGraphique__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDimensionGraphiqueType LargeurGraphiqueType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDimensionGraphiqueType HauteurGraphiqueType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string CouleurFondHexadecimal__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string CouleurMarge__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TPositionLegendeType GraphiquePosGraphiqueType__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<string> CouleurFondHexadecimalList__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsAfficherLaListeDeroulante__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsAfficherLesAndOr__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool WithSearch__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsUneProcedure__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int NombreIndicateurParColonne__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string CategoriePieLabel__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool VisualiserLesDonnees__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool Visualiseur__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsVisualisationCalcul__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string ColorScheme__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int MinValue__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool HasMinimum__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int MaxValue__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool HasMaximum__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string AxisFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ShowAxisLabels__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int Precision__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsRounded__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int StepSize__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsLogarithmic__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string NumberFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int Rotation__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string TickLabelFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int TickCount__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsInverted__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int Spacing__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string Theme__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string Pattern__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string Palette__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int Offset__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ShowMarkers__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ShowLines__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ShowBars__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool ShowPie__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string Tooltip__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsClickable__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int MinimumWidth__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int MinimumHeight__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool IsResponsive__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string CssClass__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int ZIndex__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string ExportName__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string ExportFormat__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int DecimalPlaces__;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double Zoom__;

        /// <summary>
        /// Wraps an engine report: the settings the engine exposes are copied, the lists start
        /// empty and the formats are wrapped on demand.
        /// </summary>
        internal MyReport_(TmrReport report)
        {
            this.mrReport_ = report;
            this.mrTableurWeb = new NamedLabel("mrTableurWeb-" + report.Nom);
            this.Nom__ = report.Nom;
            this.ReportType__ = report.ReportType;
            this.Titre__ = report.Titre;
            this.AfficherTitre__ = report.AfficherTitre;
            this.IsVisible__ = report.IsVisible;
            this.NbEnregistrementMaximum__ = report.NbEnregistrementMaximum;
            this.SiPlusDeNEnregistrementParPage__ = report.SiPlusDeNEnregistrementParPage;
            this.IsRenvoyerLesLibellesAChaqueSautDePage__ = report.IsRenvoyerLesLibellesAChaqueSautDePage;
            this.DynamiquePagination__ = report.DynamiquePagination;
            this.Exclusif__ = report.Exclusif;
            this.ModeGestionDesColonnes__ = report.ModeGestionDesColonnes;
            this.ListeProprieteFiltreExclu__ = new List<string>();
            this.ListeIndicateur___ = new List<ListItem>();
            this.ListeIndicateurPie___ = new List<ListItem>();
            this.ListeIndicateurPieCategorie___ = new List<ListItem>();
            this.ListeIndicateurPieValeur___ = new List<ListItem>();
            this.ChampRuptures__ = new List<MyBuilder.Wrapper.BI.Interface.IChampRupture>();
            this.ListeIndicateurBarre___ = new List<ListItem>();
            this.ListeIndicateurBarreSerie___ = new List<ListItem>();
            this.ListMyFormat__ = new Dictionary<TDispositionCelluleType, MyFormat>();
            this.CouleurFondHexadecimalList__ = new List<string>();
        }

        /// <summary>A chart report: a chart, a pie or a gauge.</summary>
        internal bool IsReportGraphique()
        {
            return this.GetDisplay() == DisplayMode.Graphique || this.GetDisplay() == DisplayMode.Camembert || this.GetDisplay() == DisplayMode.Jauge;
        }

        /// <summary>A detail report, opened by drilling through a master report.</summary>
        internal bool IsDrillthrough()
        {
            return this.mrReport_.IsDetail;
        }

        internal TmrReport GetReport()
        {
            TmrReport r = this.mrReport_;
            return r;
        }

        internal string GetTitle() => this.Nom__;

        internal string GetDescription() => this.MasterId__;

        internal TReportType GetReportKind() => this.ReportType__;

        internal DisplayMode GetDisplay() => this.ChampAxe__;

        internal bool GetShowHeader() => this.AfficherTitre__;

        internal int GetColumnCount() => this.NbEnregistrementMaximum__;

        internal int GetRowCount() => this.SiPlusDeNEnregistrementParPage__;

        internal bool GetIsDetailReport() => this.IsRenvoyerLesLibellesAChaqueSautDePage__;

        internal bool GetShowTotals() => this.DynamiquePagination__;

        internal bool GetShowSubtotals() => this.NePasAfficherLesDetails__;

        internal string GetFooter() => this.Titre__;

        internal IEnumerable<string> GetGroupKeys() => this.ListeProprieteFiltreExclu__;

        internal bool GetShowBorders() => this.Exclusif__;

        internal string GetHeader() => this.ModeGestionDesColonnes__;

        internal int GetMarginLeft() => this.NombreColonneDatour__;

        internal int GetMarginTop() => this.AlerteAffichageColonneMax__;

        internal bool GetIsLandscape() => this.IsAfficherLibelleLigne__;

        internal bool GetShowGridLines() => this.IsNePasAfficherLesLibellesLignesIdentique__;

        internal bool GetAllowSorting() => this.ReportConteneurIsAfficherLibelleColonne__;

        internal bool GetIsPrintable() => this.ReportConteneurIsAfficherLibelleLigne__;

        internal bool GetIsCompact() => this.ReportDetailIsAfficherLibelleColonne__;

        internal int GetFontSize() => this.NombreLigneHautTableauDetail__;

        internal int GetPaddingSize() => this.NombreColonneGaucheTableauDetail__;

        internal bool GetWrapText() => this.IsVisible__;

        internal bool GetIsBold() => this.IsDebut__;

        internal TAlignementHorzType GetHorizontalAlignment() => this.AlignementHorzType__;

        internal TAlignementVertType GetVerticalAlignment() => this.AlignementVertType__;

        internal TAlignementIndicateurType GetAlignmentIndicator() => this.AlignementIndicateurType__;

        public string NomFormat => this.NomFormat__;

        public MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat AffectationFormat => this.AffectationFormat__;

        internal string GetRowLabel() => this.NomCleListFormatCellule__;

        internal string GetColumnLabel() => this.ValeurDefautCondition__;

        internal string GetTimestamp()
        {
            string r = mrReport_.Horodater();
            return r;
        }

        internal bool GetIsEmpty()
        {
            bool r = mrReport_.IsVider;
            return r;
        }

        /// <summary>
        /// Writes the flag on the wrapped report. BuildTables and BuildRecords overwrite it when
        /// they run.
        /// </summary>
        internal void SetIsEmpty(bool value)
        {
            mrReport_.IsVider = value;
        }

        internal string GetComment()
        {
            // The comment string is the serialized form of the report that Clone reloads through
            // ChargerViaCommentaire.
            string r = this.mrReport_.Commentaire(0, 0, 0, 0, string.Empty, false, true, true);
            return r;
        }

        internal List<ListItem> GetRows() => this.ListeIndicateur___;

        internal List<ListItem> GetColumns() => this.ListeIndicateurPie___;

        internal List<ListItem> GetSubtotals() => this.ListeIndicateurPieCategorie___;

        internal List<ListItem> GetTotals() => this.ListeIndicateurPieValeur___;

        public List<MyBuilder.Wrapper.BI.Interface.IChampRupture> ChampRuptures => this.ChampRuptures__;

        internal List<ListItem> GetDetails() => this.ListeIndicateurBarre___;

        internal List<ListItem> GetHeaders() => this.ListeIndicateurBarreSerie___;

        internal TGraphiqueType GetChartType() => this.GraphiqueType__;

        internal TGraphiqueSousType GetChartSubType() => this.GraphiqueTypeSousType__;

        internal string GetChartTitle() => this.GraphiqueTypeIndicateur__;

        internal string GetChartSubtitle() => this.GraphiqueTypeIndicateurPie__;

        internal string GetChartFooter() => this.GraphiqueTypeIndicateurPieCategorie__;

        internal bool GetShowLegend() => this.IsGraphiqueEnX__;

        internal bool GetShowValues() => this.IsGraphiqueAvecCluster__;

        internal bool GetShowAxis() => this.IsGraphiqueEnDataTable__;

        internal bool GetShowGrid() => this.IsGraphiqueEnDataTableSeriesSurLigne__;

        internal bool GetIsStacked() => this.IsGraphiqueEn2D__;

        internal bool GetIsPercent() => this.IsGraphiqueComplement__;

        internal bool GetIsAnimated() => this.IsGraphiqueBarreEmpile__;

        internal bool GetIsInteractive() => this.IsGraphiqueAfficherLesLibelleX__;

        internal int GetChartSeriesCount() => this.GraphiqueModeleInformationPie__;

        internal bool GetShowChartLabels() => this.GraphiqueAfficherLegende__;

        internal string GetXAxisTitle() => this.GraphiqueTypeIndicateurBarre__;

        internal string GetYAxisTitle() => this.GraphiqueTypeIndicateurBarreSerie__;

        internal string GetZAxisTitle() => this.ZAxisTitle__;

        public int HauteurGraphique => this.HauteurGraphique__;

        private TDimensionGraphiqueType GetLargeurGraphiqueType() => this.LargeurGraphiqueType__;

        private TDimensionGraphiqueType GetHauteurGraphiqueType() => this.HauteurGraphiqueType__;

        internal string GetLegendTitle() => this.CouleurFondHexadecimal__;

        internal string GetLegendFooter() => this.CouleurMarge__;

        internal TPositionLegendeType GetLegendPosition() => this.GraphiquePosGraphiqueType__;

        internal List<string> GetLegendItems() => this.CouleurFondHexadecimalList__;

        internal bool GetShowCategories() => this.IsAfficherLaListeDeroulante__;

        internal bool GetShowSeriesNames() => this.IsAfficherLesAndOr__;

        internal bool GetShowValueAxis() => this.WithSearch__;

        internal bool GetShowDataLabels() => this.IsUneProcedure__;

        internal int GetSeriesIndex() => this.NombreIndicateurParColonne__;

        internal string GetSeriesLabel() => this.CategoriePieLabel__;

        internal bool GetIsReversed() => this.VisualiserLesDonnees__;

        internal bool GetIsHorizontal() => this.Visualiseur__;

        internal bool GetIsSmoothed() => this.IsVisualisationCalcul__;

        internal string GetColorScheme() => this.ColorScheme__;

        internal int GetMinValue() => this.MinValue__;

        internal bool GetHasMinimum() => this.HasMinimum__;

        internal int GetMaxValue() => this.MaxValue__;

        internal bool GetHasMaximum() => this.HasMaximum__;

        internal string GetAxisFormat() => this.AxisFormat__;

        internal bool GetShowAxisLabels() => this.ShowAxisLabels__;

        internal int GetPrecision() => this.Precision__;

        internal bool GetIsRounded() => this.IsRounded__;

        internal int GetStepSize() => this.StepSize__;

        internal bool GetIsLogarithmic() => this.IsLogarithmic__;

        internal string GetNumberFormat() => this.NumberFormat__;

        internal int GetRotation() => this.Rotation__;

        internal string GetTickLabelFormat() => this.TickLabelFormat__;

        internal int GetTickCount() => this.TickCount__;

        internal bool GetIsInverted() => this.IsInverted__;

        internal int GetSpacing() => this.Spacing__;

        internal string GetTheme() => this.Theme__;

        internal string GetPattern() => this.Pattern__;

        internal string GetPalette() => this.Palette__;

        internal int GetOffset() => this.Offset__;

        internal bool GetShowMarkers() => this.ShowMarkers__;

        internal bool GetShowLines() => this.ShowLines__;

        internal bool GetShowBars() => this.ShowBars__;

        internal bool GetShowPie() => this.ShowPie__;

        internal string GetTooltip() => this.Tooltip__;

        internal bool GetIsClickable() => this.IsClickable__;

        internal int GetMinimumWidth() => this.MinimumWidth__;

        internal int GetMinimumHeight() => this.MinimumHeight__;

        internal bool GetIsResponsive() => this.IsResponsive__;

        internal string GetCssClass() => this.CssClass__;

        internal int GetZIndex() => this.ZIndex__;

        internal string GetExportName() => this.ExportName__;

        internal string GetExportFormat() => this.ExportFormat__;

        internal int GetDecimalPlaces() => this.DecimalPlaces__;

        internal double GetScale() => this.Zoom__;

        /// <summary>
        /// Clears the wrapped report's selected values in place. AddSelectedValue then appends to
        /// that same list.
        /// </summary>
        internal void ClearSelectedValues()
        {
            mrReport_.ValeurSelectionned.Clear();
        }

        internal void AddSelectedValue(string value, TChampType mrChampType)
        {
            mrReport_.AjouterValeurSelectionned(value, mrChampType);
        }

        internal TChampType GetConditionType()
        {
            TChampType r = mrReport_.TypageCondition;
            return r;
        }

        internal string GetDefaultCondition()
        {
            string r = mrReport_.ValeurDefautCondition;
            return r;
        }

        internal string GetDefaultInterCondition()
        {
            string r = mrReport_.ValeurDefautConditionInter;
            return r;
        }

        internal string GetDefaultDisplay()
        {
            string r = mrReport_.ValeurDefautAffiche;
            return r;
        }

        /// <summary>
        /// True only when this report is a detail report and the target reports a detail flag
        /// through GetIsDetailReport. Both must share the same model, and this report's page name
        /// must appear in the target's detail sheet list. A null target, or a report not placed on
        /// any page, gives false.
        /// </summary>
        internal bool HasMatchingDetailPage(MyReport_ mrReport_cible)
        {
            bool vr;
            if (mrReport_cible == null)
            {
                vr = false;
            }
            else if (!mrReport_.IsDetail)
            {
                vr = false;
            }
            else if (!mrReport_cible.GetIsDetailReport())
            {
                vr = false;
            }
            else if (mrReport_.mrModele != mrReport_cible.mrReport_.mrModele)
            {
                vr = false;
            }
            else
            {
                // The owner is cast with "as", so a report whose owner is not a TmrProjetWeb
                // leaves nothing to look up the page on.
                TmrPage mrPage = (mrReport_.MyOwner as TmrProjetWeb).mrReportingList.GetPageByReport(mrReport_);
                if (mrPage == null)
                {
                    vr = false;
                }
                else
                {
                    vr = mrReport_cible.mrReport_.NomFeuilleDetailList.IndexOf(mrPage.Nom) != -1;
                }
            }
            return vr;
        }

        internal bool IsConditionUsed(string x)
        {
            bool vr = mrReport_.IsUtiliseCondition(x);
            return vr;
        }

        /// <summary>
        /// Builds a fresh set of cell formats for the given name. Each call allocates new
        /// instances, so callers never share formats with each other.
        /// </summary>
        internal TmrFormatCellule[] CreateFormats(string nom)
        {
            int nombreFormats = 23;
            TmrFormatCellule[] mrFormatCelluleArray = new TmrFormatCellule[nombreFormats];
            int index = 0;
            while (index < nombreFormats)
            {
                mrFormatCelluleArray[index] = new TmrFormatCellule();
                index++;
            }

            mrReport_.InitialiserFormat(mrFormatCelluleArray, Iterators.ParseFormatType(nom));
            // The array length is fixed at 23 and every slot holds a new, empty TmrFormatCellule
            // before InitialiserFormat runs, so the callee never receives a null slot.
            return mrFormatCelluleArray;
        }

        /// <summary>
        /// Builds the report's simple tables, copies each table's merged cells into it, and for
        /// crosstabs tags cells with their row or column position. The returned array is the same
        /// one CreerReport produced, modified in place.
        /// </summary>
        private TmrTableauSimple[] CreerRangeTableauSimple(TmrTableurWeb mrTableauWeb)
        {
            int itop;
            int j;
            int i;
            int ileft;
            TmrTableauSimple mrTableauSimple;
            TmrTableauSimple[] mrTableauSimpleArray = mrReport_.CreerReport(false);
            TmrIndexList liGroupAn = new TmrIndexList();
            TmrIndexList LignePasAfficher = new TmrIndexList();
            TmrIndexList ColonneAAfficher = new TmrIndexList();
            TmrIndexList ColonnePasAfficher = new TmrIndexList();
            TmrTableauSimple[] TmrTableauSimpleList;
            try
            {
                TmrTableauSimpleList = mrTableauSimpleArray;
                for (int TmrTableauSimplex = 0; TmrTableauSimplex < TmrTableauSimpleList.Length; TmrTableauSimplex++)
                {
                    mrTableauSimple = TmrTableauSimpleList[TmrTableauSimplex];
                    // The four index lists are shared across tables and are emptied on each pass,
                    // so one table's rows and columns never leak into the next.
                    liGroupAn.Vider();
                    LignePasAfficher.Vider();
                    ColonneAAfficher.Vider();
                    ColonnePasAfficher.Vider();
                    // MergerLigne fills liGroupAn and LignePasAfficher, and MergerColonne fills
                    // ColonneAAfficher and ColonnePasAfficher. The crosstab pass below reads these
                    // four lists, so both merges must run first.
                    mrReport_.MergerLigne(mrTableauWeb, liGroupAn, LignePasAfficher, mrTableauSimple, 0, mrTableauSimple.GetHauteurColonne(false), mrTableauSimple.GetHauteur(true), 0, 0, true, false);
                    int MergerColonne_Option = 0;
                    // Option 1 is passed only when column labels are offset; otherwise the column
                    // merge runs with option 0.
                    if (mrReport_.GetIsDecalageLibelleColonne()) MergerColonne_Option = 1;
                    mrReport_.MergerColonne(mrTableauWeb, ColonneAAfficher, ColonnePasAfficher, mrTableauSimple, 0, mrTableauSimple.GetLargeurLigne(false), mrTableauSimple.GetLargeur(true), 0, 0, MergerColonne_Option, true, false);
                    // Merges that MergerLigne and MergerColonne left on the report's shared
                    // per-disposition ranges are cloned into this table, then the source list is
                    // emptied. Without the Vider, the next table in the loop would also receive
                    // this table's merges.
                    foreach (TDispositionCelluleType mrDispositionCellule in Enum.GetValues(typeof(TDispositionCelluleType)))
                    {
                        foreach (TmrFusion mrFusion in (mrReport_.get_mrFormatReportArray(mrDispositionCellule).mrRange as TmrRangeWeb).mrMergeList)
                        {
                            mrTableauSimple.mrFusionList.Add(mrFusion.Clone());
                        }

                        (mrReport_.get_mrFormatReportArray(mrDispositionCellule).mrRange as TmrRangeWeb).mrMergeList.Vider();
                    }

                    // Cell positions are reassigned only for crosstabs where at least one subtotal
                    // item keeps its row or column when it is empty. Every other report keeps the
                    // positions the engine gave it.
                    if (GetReportKind() == TReportType.rtCrosstab
                        && GetSubtotals().Any(x => !x.MasquerLaColonneLigneSiVide))
                    {
                        // The index lists are copied into plain lists before any positions change,
                        // so the four passes below all see the same sets.
                        List<int> AnchorColonneList = Iterators.AsEnumerable(LignePasAfficher).ToList();
                        List<int> PointColonneList = Iterators.AsEnumerable(liGroupAn).ToList();
                        List<int> AnchorLignelist = Iterators.AsEnumerable(ColonnePasAfficher).ToList();
                        List<int> PointLignelist = Iterators.AsEnumerable(ColonneAAfficher).ToList();
                        // Only cells still marked dcAutre are changed, so the first pass to reach
                        // a cell decides its position. Cells at the crossing of a row list and a
                        // column list are settled by the row passes, which run first; reordering
                        // the passes changes the result. For example, a cell at row 2 and column
                        // 5, with 2 in AnchorColonneList and 5 in PointLignelist, becomes
                        // dcPointAndLA in this pass. The column pass later skips it.
                        foreach (int Alx in AnchorColonneList)
                        {
                            // get_Cellule takes the row first and the column second. Here the row
                            // is fixed and every column up to GetLargeur(false) is scanned. Null
                            // cells are skipped.
                            for (i = 0; i < mrTableauSimple.GetLargeur(false); i++)
                            {
                                if (mrTableauSimple.get_Cellule(Alx, i) != null
                                    && TDispositionCelluleType.dcAutre == mrTableauSimple.get_Cellule(Alx, i).Emplacement)
                                {
                                    if (AnchorLignelist.Contains(i))
                                    {
                                        mrTableauSimple.get_Cellule(Alx, i).Emplacement = TDispositionCelluleType.dcLAndLA;
                                    }
                                    else if (PointLignelist.Contains(i))
                                    {
                                        mrTableauSimple.get_Cellule(Alx, i).Emplacement = TDispositionCelluleType.dcPointAndLA;
                                    }
                                    else
                                    {
                                        mrTableauSimple.get_Cellule(Alx, i).Emplacement = TDispositionCelluleType.dcLA;
                                    }
                                }
                            }
                        }

                        foreach (int Plx in PointColonneList)
                        {
                            for (j = 0; j < mrTableauSimple.GetLargeur(false); j++)
                            {
                                if (mrTableauSimple.get_Cellule(Plx, j) != null
                                    && TDispositionCelluleType.dcAutre == mrTableauSimple.get_Cellule(Plx, j).Emplacement)
                                {
                                    if (AnchorLignelist.Contains(j))
                                    {
                                        mrTableauSimple.get_Cellule(Plx, j).Emplacement = TDispositionCelluleType.dcLPAndLA;
                                    }
                                    else if (PointLignelist.Contains(j))
                                    {
                                        mrTableauSimple.get_Cellule(Plx, j).Emplacement = TDispositionCelluleType.dcPointAndLP;
                                    }
                                    else
                                    {
                                        mrTableauSimple.get_Cellule(Plx, j).Emplacement = TDispositionCelluleType.dcLP;
                                    }
                                }
                            }
                        }

                        // The column passes walk every row up to GetHauteur(false) for a fixed
                        // column. Cells not on any anchor or point row get dcCA or dcCP.
                        foreach (int Ali in AnchorLignelist)
                        {
                            for (itop = 0; itop < mrTableauSimple.GetHauteur(false); itop++)
                            {
                                if (mrTableauSimple.get_Cellule(itop, Ali) != null
                                    && TDispositionCelluleType.dcAutre == mrTableauSimple.get_Cellule(itop, Ali).Emplacement)
                                {
                                    if (AnchorColonneList.Contains(itop))
                                    {
                                        mrTableauSimple.get_Cellule(itop, Ali).Emplacement = TDispositionCelluleType.dcLAndLA;
                                    }
                                    else if (PointColonneList.Contains(itop))
                                    {
                                        mrTableauSimple.get_Cellule(itop, Ali).Emplacement = TDispositionCelluleType.dcLPAndLA;
                                    }
                                    else
                                    {
                                        mrTableauSimple.get_Cellule(itop, Ali).Emplacement = TDispositionCelluleType.dcCA;
                                    }
                                }
                            }
                        }

                        foreach (int Pli in PointLignelist)
                        {
                            for (ileft = 0; ileft < mrTableauSimple.GetHauteur(false); ileft++)
                            {
                                if (mrTableauSimple.get_Cellule(ileft, Pli) != null
                                    && TDispositionCelluleType.dcAutre == mrTableauSimple.get_Cellule(ileft, Pli).Emplacement)
                                {
                                    if (AnchorColonneList.Contains(ileft))
                                    {
                                        mrTableauSimple.get_Cellule(ileft, Pli).Emplacement = TDispositionCelluleType.dcPointAndLA;
                                    }
                                    else if (PointColonneList.Contains(ileft))
                                    {
                                        mrTableauSimple.get_Cellule(ileft, Pli).Emplacement = TDispositionCelluleType.dcPointAndLP;
                                    }
                                    else
                                    {
                                        mrTableauSimple.get_Cellule(ileft, Pli).Emplacement = TDispositionCelluleType.dcCP;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                liGroupAn.Liberer();
                LignePasAfficher.Liberer();
                ColonneAAfficher.Liberer();
                ColonnePasAfficher.Liberer();
            }

            TmrTableauSimpleList = mrTableauSimpleArray;
            return TmrTableauSimpleList;
        }

        /// <summary>
        /// Connects a web sheet for this report, loads values, sets IsVider according to the export
        /// mode, then builds the tables. The sheet is always disconnected and released, even if
        /// building fails.
        /// </summary>
        internal List<MyTableau> BuildTables(bool IsExcel, bool withVider, bool centralIsDetaillTableauFromExcel)
        {
            TmrTableurWeb mrTableauWeb = new TmrTableurWeb(mrReport_);
            mrTableauWeb.SeConnecter(false, false, string.Empty, 0);

            try
            {
                mrReport_.RecupererValeur(mrTableauWeb);
                // IsVider is left untouched when the detail table comes from Excel. Otherwise it
                // is true for non-Excel output, false for Excel with withVider, and equal to
                // IsDetail for Excel without it.
                if (!centralIsDetaillTableauFromExcel)
                {
                    if (!IsExcel)
                    {
                        mrReport_.IsVider = true;
                    }
                    else if (withVider)
                    {
                        mrReport_.IsVider = false;
                    }
                    else
                    {
                        mrReport_.IsVider = mrReport_.IsDetail;
                    }
                }

                // Table building runs under a lock on the report's owner, so reports sharing an
                // owner build one at a time.
                lock (mrReport_.MyOwner)
                {
                    TmrTableauSimple[] mrTableauSimpleArray = CreerRangeTableauSimple(mrTableauWeb);
                    return Iterators.AsEnumerable(mrTableauSimpleArray).ToList();
                }
            }
            finally
            {
                mrTableauWeb.SeDeconnecter();
                mrTableauWeb.Liberer();
            }
        }

        /// <summary>
        /// Same connect, load and release pattern as BuildTables, but IsVider is always false here.
        /// The record generator is released before the sheet is.
        /// </summary>
        internal List<MyEnregistrement> BuildRecords()
        {
            TmrTableurWeb mrTableauWeb = new TmrTableurWeb(mrReport_);
            mrTableauWeb.SeConnecter(false, false, string.Empty, 0);

            try
            {
                mrReport_.RecupererValeur(mrTableauWeb);
                mrReport_.IsVider = false;
                TmrGenerateurEnregistrementList mrGenerateurEnregistrementList = new TmrGenerateurEnregistrementList(this.mrReport_);

                try
                {
                    // Record generation locks the same owner object as BuildTables, so it never
                    // overlaps table building for a report with the same owner.
                    lock (this.mrReport_.MyOwner)
                    {
                        TmrEnregistrementList mrEnregistrementList = mrGenerateurEnregistrementList.GenererEnregistrementList(true);
                        return Iterators.AsEnumerable(mrEnregistrementList).ToList();
                    }
                }
                finally
                {
                    mrGenerateurEnregistrementList.Liberer();
                }
            }
            finally
            {
                mrTableauWeb.SeDeconnecter();
                mrTableauWeb.Liberer();
            }
        }

        /// <summary>
        /// Formats are wrapped lazily and cached per cell position. Later calls return the same
        /// MyFormat instance, so changes made through it persist for this wrapper.
        /// </summary>
        internal MyFormat GetFormat(TDispositionCelluleType mrDispositionCellule)
        {
            if (!this.ListMyFormat__.ContainsKey(mrDispositionCellule))
            {
                this.ListMyFormat__.Add(mrDispositionCellule, new MyFormat(this.mrReport_.get_mrFormatReportArray(mrDispositionCellule)));
            }

            MyFormat value = ListMyFormat__[mrDispositionCellule];
            return value;
        }

        /// <summary>
        /// For a master report, builds the drill-down record from the zoom values. It then adds a
        /// new WHERE group and a new HAVING group to every other detail report with the same model
        /// on this report's detail pages. The names of the reports that got filters are returned.
        /// Non-master reports get an empty list.
        /// </summary>
        internal List<string> ApplyDetailFilters(MyGlobal.FW.Classe.StringList mrZoom)
        {
            List<string> result = new List<string>();
            if (!this.mrReport_.IsMaitre)
            {
                return result;
            }

            // The zoom values are passed as their comma-joined text.
            TmrEnregistrement mrEnregistrement = new TmrEnregistrement(mrZoom.CommaText, null, this.mrReport_);
            TmrProjetWeb mrProjetWeb = mrReport_.MyOwner as TmrProjetWeb;
            TmrPage mrPage = mrProjetWeb.mrReportingList.GetPageByReport(mrReport_);
            TmrReporting mrReporting_ = mrPage.MyOwner as TmrReporting;
            foreach (TmrPage mrPage_ in mrReporting_.mrPageList)
            {
                if (this.mrReport_.NomFeuilleDetailList.IndexOf(mrPage_.Nom) != -1)
                {
                    foreach (TmrReport mrReport_tmp in mrPage_.mrReportList)
                    {
                        // The report itself is excluded by name even when it sits on one of its
                        // own detail pages.
                        if (mrReport_tmp.IsDetail && mrReport_tmp.mrModele == this.mrReport_.mrModele && mrReport_tmp.Nom != this.mrReport_.Nom)
                        {
                            this.mrReport_.InitialiserFiltreDetail(mrReport_tmp);
                            // A new root is created for WHERE (true) and for HAVING (false). Each
                            // root receives one freshly named group, and Zoom_CreerFiltre fills
                            // those two groups.
                            TmrFiltreReportGroupe FiltreReportRootWhere = mrReport_tmp.CreerNouveauFiltreRacine(true);
                            TmrFiltreReportGroupe FiltreReportRootHaving = mrReport_tmp.CreerNouveauFiltreRacine(false);
                            TmrFiltreReportGroupe FiltreReportWhere = new TmrFiltreReportGroupe(mrReport_tmp, FiltreReportRootWhere, mrReport_tmp.mrFiltreWhere.NouveauNomGroupe());
                            FiltreReportRootWhere.mrFiltreList.Add(FiltreReportWhere);

                            TmrFiltreReportGroupe FiltreReportHaving = new TmrFiltreReportGroupe(mrReport_tmp, FiltreReportRootHaving, mrReport_tmp.mrFiltreHaving.NouveauNomGroupe());
                            FiltreReportRootHaving.mrFiltreList.Add(FiltreReportHaving);
                            this.mrReport_.Zoom_CreerFiltre(mrEnregistrement, mrReport_tmp, FiltreReportWhere, FiltreReportHaving);
                            result.Add(mrReport_tmp.Nom);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the engine produces no alert variant for the given table. Callers must
        /// check for it.
        /// </summary>
        internal MyTableau CreateAlertVariant(MyTableau myTableau)
        {
            object mrLabelParametreIndicateur;
            TmrTableauSimple mrTableauSimple;
            mrReport_.CreerVariantFiltreRuptureAlerte(out mrLabelParametreIndicateur, out mrTableauSimple, myTableau.Tableau);
            if (mrTableauSimple != null)
            {
                return new MyTableau(mrTableauSimple, true);
            }
            else
            {
                return null;
            }
        }

        internal string BuildPageUrl(MyPage myPage)
        {
            string result = StringTable.aqn(503616203) + myPage.GetPageTitle() + StringTable.aqn(503624852) + this.GetTitle();
            return result;
        }

        /// <summary>
        /// The copy is rebuilt from the serialized comment text under the same owner, list and
        /// name, so it shares no settings objects with this wrapper.
        /// </summary>
        internal MyReport_ Clone()
        {
            mrReport.TmrReport mrReport1 = new mrReport.TmrReport(mrReport_.MyOwner, mrReport_.List, mrReport_.Nom);
            mrReport1.ChargerViaCommentaire(null, this.GetComment(), false, false, null, null, null);
            MyReport_ repofinclone = new MyReport_(mrReport1);
            return repofinclone;
        }

        /// <summary>
        /// When a threshold is requested but none exists, the chart fills the full width at 100
        /// percent, whatever the stored width. Otherwise stType3 means percent, and stType1 or any
        /// other value means pixels.
        /// </summary>
        internal Unit GetWidthUnit(bool ASeuil, bool IsExisteSeuil)
        {

            if (ASeuil && !IsExisteSeuil)
            {
                return new Unit(100, UnitType.Percentage);
            }

            switch (GetLargeurGraphiqueType())
            {

                case TDimensionGraphiqueType.stType3:
                    return new Unit(LargeurGraphique__, UnitType.Percentage);
                case TDimensionGraphiqueType.stType1:
                default:
                    return new Unit(LargeurGraphique__, UnitType.Pixel);
            }
        }

        /// <summary>
        /// Height follows the same unit rule as width, without the threshold case: stType3 gives
        /// percent, anything else gives pixels.
        /// </summary>
        internal Unit GetHeightUnit()
        {
            TDimensionGraphiqueType test = GetHauteurGraphiqueType();
            switch (test)
            {
                case TDimensionGraphiqueType.stType3:
                    return new Unit(HauteurGraphique, UnitType.Percentage);
                case TDimensionGraphiqueType.stType1:
                default:
                    return new Unit(HauteurGraphique, UnitType.Pixel);
            }
        }

        /// <summary>
        /// The reporting that owns this report's page is found once and cached. Later moves of the
        /// report to another page are not seen.
        /// </summary>
        private TmrReporting mrReporting_ = null;
        private TmrReporting IDMetierMRReporting()
        {
            if (mrReporting_ == null)
            {
                TmrProjetWeb mrProjetWeb = mrReport_.MyOwner as TmrProjetWeb;
                var page = mrProjetWeb.mrReportingList.GetPageByReport(mrReport_);
                mrReporting_ = page.MyOwner as TmrReporting;
            }

            return mrReporting_;
        }

        /// <summary>
        /// Returns the name of the reporting that contains this report's page, not the report's own
        /// name.
        /// </summary>
        internal string GetReportName()
        {
            return IDMetierMRReporting().Nom;
        }
    }
}
