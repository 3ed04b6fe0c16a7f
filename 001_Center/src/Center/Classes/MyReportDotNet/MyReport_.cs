/*
 * Wraps one engine report (TmrReport) behind the IReportRupture and IReportFormat interfaces, so
 * the rest of the program can read its settings and have the engine build tables, records,
 * formats, detail filters and copies. The constructor copies some settings into readonly fields
 * and creates empty lists; most getters return those fields, while the timestamp, empty flag,
 * comment and condition getters read the engine report each time they are called. BuildTables and
 * BuildRecords follow the same steps: open a TmrTableurWeb over the report, pull values into it,
 * set the engine's IsVider flag, build the output while holding a lock on the report's owner, and
 * disconnect and release the sheet in a finally block. BuildTables relies on
 * CreerRangeTableauSimple, which merges rows and columns, moves merges into each table and, for
 * crosstabs, gives cells a new disposition. GetFormat and IDMetierMRReporting cache their lookups
 * in fields, so repeated calls return the same objects.
 */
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

        /// <summary>
        /// The engine report that every live call goes to, set once in the constructor. Its MyOwner
        /// is used as the lock object in BuildTables and BuildRecords, and is cast to TmrProjetWeb
        /// to find the page that holds the report.
        /// </summary>
        private readonly TmrReport mrReport_;
        /// <summary>
        /// The label's name is the "mrTableurWeb-" prefix followed by the engine report's name, so
        /// two wrappers around reports with the same name get labels with the same name.
        /// </summary>
        private readonly NamedLabel mrTableurWeb;
        /// <summary>
        /// DebuggerBrowsableState.Never hides the field from the debugger's variable windows. The
        /// same attribute is on almost every field below, so to inspect those values while
        /// debugging, call the matching getter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string nom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string masterId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TReportType reportType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DisplayMode champAxe;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool afficherTitre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int nbEnregistrementMaximum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int siPlusDeNEnregistrementParPage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isRenvoyerLesLibellesAChaqueSautDePage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool dynamiquePagination;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool nePasAfficherLesDetails;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string titre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IEnumerable<string> listeProprieteFiltreExclu;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool exclusif;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string modeGestionDesColonnes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int nombreColonneDatour;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int alerteAffichageColonneMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isAfficherLibelleLigne;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isNePasAfficherLesLibellesLignesIdentique;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool reportConteneurIsAfficherLibelleColonne;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool reportConteneurIsAfficherLibelleLigne;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool reportDetailIsAfficherLibelleColonne;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int nombreLigneHautTableauDetail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int nombreColonneGaucheTableauDetail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isVisible;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isDebut;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAlignementHorzType alignementHorzType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAlignementVertType alignementVertType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAlignementIndicateurType alignementIndicateurType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string nomFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat affectationFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string nomCleListFormatCellule;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string valeurDefautCondition;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> listeIndicateur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> listeIndicateurPie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> listeIndicateurPieCategorie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> listeIndicateurPieValeur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<MyBuilder.Wrapper.BI.Interface.IChampRupture> champRuptures;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> listeIndicateurBarre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ListItem> listeIndicateurBarreSerie;
        /// <summary>
        /// Cache of format wrappers keyed by cell disposition. Only GetFormat adds to it, so each
        /// disposition gets at most one MyFormat per wrapper instance.
        /// </summary>
        private readonly Dictionary<TDispositionCelluleType, MyFormat> listMyFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TGraphiqueType graphiqueType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TGraphiqueSousType graphiqueTypeSousType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string graphiqueTypeIndicateur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string graphiqueTypeIndicateurPie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string graphiqueTypeIndicateurPieCategorie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueEnX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueAvecCluster;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueEnDataTable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueEnDataTableSeriesSurLigne;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueEn2D;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueComplement;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueBarreEmpile;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isGraphiqueAfficherLesLibelleX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int graphiqueModeleInformationPie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool graphiqueAfficherLegende;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string graphiqueTypeIndicateurBarre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string graphiqueTypeIndicateurBarreSerie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string zAxisTitle;
        /// <summary>
        /// Numeric chart width used by GetWidthUnit. Whether it means pixels or a percentage
        /// depends on the width dimension type, not on this value.
        /// </summary>
        private readonly int largeurGraphique;
        /// <summary>
        /// Numeric chart height, exposed by HauteurGraphique and turned into a Unit by
        /// GetHeightUnit according to the height dimension type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int hauteurGraphique;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDimensionGraphiqueType largeurGraphiqueType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDimensionGraphiqueType hauteurGraphiqueType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string couleurFondHexadecimal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string couleurMarge;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TPositionLegendeType graphiquePosGraphiqueType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<string> couleurFondHexadecimalList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isAfficherLaListeDeroulante;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isAfficherLesAndOr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool withSearch;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isUneProcedure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int nombreIndicateurParColonne;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string categoriePieLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool visualiserLesDonnees;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool visualiseur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isVisualisationCalcul;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string colorScheme;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int minValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool hasMinimum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int maxValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool hasMaximum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string axisFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool showAxisLabels;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int precision;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isRounded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int stepSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isLogarithmic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string numberFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int rotation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string tickLabelFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int tickCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isInverted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int spacing;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string theme;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string pattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string palette;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int offset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool showMarkers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool showLines;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool showBars;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool showPie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string tooltip;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isClickable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int minimumWidth;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int minimumHeight;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isResponsive;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string cssClass;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int zIndex;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string exportName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string exportFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int decimalPlaces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double zoom;

        /// <summary>
        /// Wraps an engine report: the settings the engine exposes are copied, the lists start
        /// empty and the formats are wrapped on demand.
        /// </summary>
        internal MyReport_(TmrReport report)
        {
            // The engine report is stored first; the copies below come from that same object.
            this.mrReport_ = report;
            // C# string concatenation treats a null name as empty, so a report without a name
            // gives a label named with the bare prefix.
            this.mrTableurWeb = new NamedLabel("mrTableurWeb-" + report.Nom);
            // These copies are taken once. If the engine report changes later, the getters for
            // these fields keep returning the values from construction.
            this.nom = report.Nom;
            this.reportType = report.ReportType;
            this.titre = report.Titre;
            this.afficherTitre = report.AfficherTitre;
            this.isVisible = report.IsVisible;
            this.nbEnregistrementMaximum = report.NbEnregistrementMaximum;
            this.siPlusDeNEnregistrementParPage = report.SiPlusDeNEnregistrementParPage;
            this.isRenvoyerLesLibellesAChaqueSautDePage = report.IsRenvoyerLesLibellesAChaqueSautDePage;
            this.dynamiquePagination = report.DynamiquePagination;
            this.exclusif = report.Exclusif;
            this.modeGestionDesColonnes = report.ModeGestionDesColonnes;
            // GetGroupKeys returns this same list instance, typed as IEnumerable, so callers can
            // read it but cannot add to it through that getter.
            this.listeProprieteFiltreExclu = new List<string>();
            // The lists below are returned by reference by their getters. Items a caller adds go
            // straight into this wrapper, and Clone does not copy them.
            this.listeIndicateur = new List<ListItem>();
            this.listeIndicateurPie = new List<ListItem>();
            this.listeIndicateurPieCategorie = new List<ListItem>();
            this.listeIndicateurPieValeur = new List<ListItem>();
            this.champRuptures = new List<MyBuilder.Wrapper.BI.Interface.IChampRupture>();
            this.listeIndicateurBarre = new List<ListItem>();
            this.listeIndicateurBarreSerie = new List<ListItem>();
            // Empty at first; GetFormat fills it one disposition at a time, the first time each
            // one is asked for.
            this.listMyFormat = new Dictionary<TDispositionCelluleType, MyFormat>();
            this.couleurFondHexadecimalList = new List<string>();
        }

        /// <summary>A chart report: a chart, a pie or a gauge.</summary>
        internal bool IsReportGraphique()
        {
            // True when GetDisplay returns Graphique, Camembert or Jauge. Any other display mode
            // counts as a non-chart report.
            return this.GetDisplay() == DisplayMode.Graphique || this.GetDisplay() == DisplayMode.Camembert || this.GetDisplay() == DisplayMode.Jauge;
        }

        /// <summary>A detail report, opened by drilling through a master report.</summary>
        internal bool IsDrillthrough()
        {
            // Read from the engine on every call rather than copied, so it follows later changes
            // to the engine report. HasMatchingDetailPage and ApplyDetailFilters test the same
            // engine flags directly.
            return this.mrReport_.IsDetail;
        }

        /// <summary>
        /// Returns the wrapped engine report itself. Anything a caller changes on it is seen by
        /// every getter here that reads the engine live.
        /// </summary>
        internal TmrReport GetReport()
        {
            TmrReport r = this.mrReport_;
            return r;
        }

        /// <summary>
        /// From here, each expression-bodied getter returns a readonly field, which cannot change
        /// after construction.
        /// </summary>
        internal string GetNom() => this.nom;

        internal string GetDescription() => this.masterId;

        internal TReportType GetReportType() => this.reportType;

        internal DisplayMode GetDisplay() => this.champAxe;

        internal bool GetAfficherTitre() => this.afficherTitre;

        internal int GetNbEnregistrementMaximum() => this.nbEnregistrementMaximum;

        internal int GetSiPlusDeNEnregistrementParPage() => this.siPlusDeNEnregistrementParPage;

        internal bool GetIsRenvoyerLesLibellesAChaqueSautDePage() => this.isRenvoyerLesLibellesAChaqueSautDePage;

        internal bool GetDynamiquePagination() => this.dynamiquePagination;

        /// <summary>
        /// Returns the nePasAfficherLesDetails field. The value handed back is that field, whatever
        /// the getter's name suggests.
        /// </summary>
        internal bool GetShowSubtotals() => this.nePasAfficherLesDetails;

        internal string GetTitre() => this.titre;

        /// <summary>
        /// Returns the list created in the constructor. It is not filled anywhere in this class.
        /// </summary>
        internal IEnumerable<string> GetGroupKeys() => this.listeProprieteFiltreExclu;

        internal bool GetExclusif() => this.exclusif;

        internal string GetModeGestionDesColonnes() => this.modeGestionDesColonnes;

        /// <summary>
        /// Several getters from here on return a field whose name points to another setting, for
        /// example GetMarginLeft returns nombreColonneDatour. When tracing where a value comes
        /// from, follow the field, not the getter's name.
        /// </summary>
        internal int GetMarginLeft() => this.nombreColonneDatour;

        internal int GetMarginTop() => this.alerteAffichageColonneMax;

        internal bool GetIsLandscape() => this.isAfficherLibelleLigne;

        internal bool GetShowGridLines() => this.isNePasAfficherLesLibellesLignesIdentique;

        internal bool GetAllowSorting() => this.reportConteneurIsAfficherLibelleColonne;

        internal bool GetIsPrintable() => this.reportConteneurIsAfficherLibelleLigne;

        internal bool GetIsCompact() => this.reportDetailIsAfficherLibelleColonne;

        internal int GetFontSize() => this.nombreLigneHautTableauDetail;

        internal int GetPaddingSize() => this.nombreColonneGaucheTableauDetail;

        internal bool GetIsVisible() => this.isVisible;

        internal bool GetIsBold() => this.isDebut;

        internal TAlignementHorzType GetHorizontalAlignment() => this.alignementHorzType;

        internal TAlignementVertType GetVerticalAlignment() => this.alignementVertType;

        internal TAlignementIndicateurType GetAlignmentIndicator() => this.alignementIndicateurType;

        /// <summary>
        /// Public property rather than an internal getter, so it is reachable from outside the
        /// assembly.
        /// </summary>
        public string NomFormat => this.nomFormat;

        public MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat AffectationFormat => this.affectationFormat;

        internal string GetRowLabel() => this.nomCleListFormatCellule;

        internal string GetColumnLabel() => this.valeurDefautCondition;

        /// <summary>
        /// The engine computes this timestamp again on each call, so two calls can return different
        /// strings.
        /// </summary>
        internal string GetTimestamp()
        {
            string r = mrReport_.Horodater();
            return r;
        }

        /// <summary>
        /// The engine's IsVider flag. BuildTables can overwrite it and BuildRecords always sets it
        /// to false, so a value set through SetIsEmpty lasts only until one of those runs.
        /// </summary>
        internal bool GetIsEmpty()
        {
            bool r = mrReport_.IsVider;
            return r;
        }

        internal void SetIsEmpty(bool value)
        {
            mrReport_.IsVider = value;
        }

        /// <summary>
        /// Asks the engine for the report's comment text with fixed arguments. Clone loads a new
        /// engine report from this text, so whatever this call leaves out is also missing from a
        /// clone.
        /// </summary>
        internal string GetComment()
        {
            string r = this.mrReport_.Commentaire(0, 0, 0, 0, string.Empty, false, true, true);
            return r;
        }

        /// <summary>
        /// Returned by reference; adding or removing items changes this report's own list.
        /// </summary>
        internal List<ListItem> GetRows() => this.listeIndicateur;

        internal List<ListItem> GetColumns() => this.listeIndicateurPie;

        /// <summary>
        /// CreerRangeTableauSimple checks the items of this list: on a crosstab, one item with
        /// MasquerLaColonneLigneSiVide false is enough to trigger the cell reclassification.
        /// </summary>
        internal List<ListItem> GetSubtotals() => this.listeIndicateurPieCategorie;

        internal List<ListItem> GetTotals() => this.listeIndicateurPieValeur;

        /// <summary>
        /// Public and returned by reference; starts empty and is not copied by Clone.
        /// </summary>
        public List<MyBuilder.Wrapper.BI.Interface.IChampRupture> ChampRuptures => this.champRuptures;

        internal List<ListItem> GetDetails() => this.listeIndicateurBarre;

        internal List<ListItem> GetHeaders() => this.listeIndicateurBarreSerie;

        internal TGraphiqueType GetChartType() => this.graphiqueType;

        internal TGraphiqueSousType GetChartSubType() => this.graphiqueTypeSousType;

        internal string GetChartTitle() => this.graphiqueTypeIndicateur;

        internal string GetChartSubtitle() => this.graphiqueTypeIndicateurPie;

        internal string GetChartFooter() => this.graphiqueTypeIndicateurPieCategorie;

        internal bool GetShowLegend() => this.isGraphiqueEnX;

        internal bool GetShowValues() => this.isGraphiqueAvecCluster;

        internal bool GetShowAxis() => this.isGraphiqueEnDataTable;

        internal bool GetShowGrid() => this.isGraphiqueEnDataTableSeriesSurLigne;

        internal bool GetIsStacked() => this.isGraphiqueEn2D;

        internal bool GetIsPercent() => this.isGraphiqueComplement;

        internal bool GetIsAnimated() => this.isGraphiqueBarreEmpile;

        internal bool GetIsInteractive() => this.isGraphiqueAfficherLesLibelleX;

        internal int GetChartSeriesCount() => this.graphiqueModeleInformationPie;

        internal bool GetShowChartLabels() => this.graphiqueAfficherLegende;

        internal string GetXAxisTitle() => this.graphiqueTypeIndicateurBarre;

        internal string GetYAxisTitle() => this.graphiqueTypeIndicateurBarreSerie;

        internal string GetZAxisTitle() => this.zAxisTitle;

        public int HauteurGraphique => this.hauteurGraphique;

        /// <summary>
        /// Private helper used by GetWidthUnit to choose between a percentage and a pixel width.
        /// </summary>
        private TDimensionGraphiqueType GetLargeurGraphiqueType() => this.largeurGraphiqueType;

        /// <summary>
        /// Private helper used by GetHeightUnit in the same way as the width helper.
        /// </summary>
        private TDimensionGraphiqueType GetHauteurGraphiqueType() => this.hauteurGraphiqueType;

        internal string GetLegendTitle() => this.couleurFondHexadecimal;

        internal string GetLegendFooter() => this.couleurMarge;

        internal TPositionLegendeType GetLegendPosition() => this.graphiquePosGraphiqueType;

        /// <summary>
        /// The list created in the constructor, returned by reference.
        /// </summary>
        internal List<string> GetLegendItems() => this.couleurFondHexadecimalList;

        internal bool GetShowCategories() => this.isAfficherLaListeDeroulante;

        internal bool GetShowSeriesNames() => this.isAfficherLesAndOr;

        internal bool GetShowValueAxis() => this.withSearch;

        internal bool GetShowDataLabels() => this.isUneProcedure;

        internal int GetSeriesIndex() => this.nombreIndicateurParColonne;

        internal string GetSeriesLabel() => this.categoriePieLabel;

        internal bool GetIsReversed() => this.visualiserLesDonnees;

        internal bool GetIsHorizontal() => this.visualiseur;

        internal bool GetIsSmoothed() => this.isVisualisationCalcul;

        internal string GetColorScheme() => this.colorScheme;

        internal int GetMinValue() => this.minValue;

        internal bool GetHasMinimum() => this.hasMinimum;

        internal int GetMaxValue() => this.maxValue;

        internal bool GetHasMaximum() => this.hasMaximum;

        internal string GetAxisFormat() => this.axisFormat;

        internal bool GetShowAxisLabels() => this.showAxisLabels;

        internal int GetPrecision() => this.precision;

        internal bool GetIsRounded() => this.isRounded;

        internal int GetStepSize() => this.stepSize;

        internal bool GetIsLogarithmic() => this.isLogarithmic;

        internal string GetNumberFormat() => this.numberFormat;

        internal int GetRotation() => this.rotation;

        internal string GetTickLabelFormat() => this.tickLabelFormat;

        internal int GetTickCount() => this.tickCount;

        internal bool GetIsInverted() => this.isInverted;

        internal int GetSpacing() => this.spacing;

        internal string GetTheme() => this.theme;

        internal string GetPattern() => this.pattern;

        internal string GetPalette() => this.palette;

        internal int GetOffset() => this.offset;

        internal bool GetShowMarkers() => this.showMarkers;

        internal bool GetShowLines() => this.showLines;

        internal bool GetShowBars() => this.showBars;

        internal bool GetShowPie() => this.showPie;

        internal string GetTooltip() => this.tooltip;

        internal bool GetIsClickable() => this.isClickable;

        internal int GetMinimumWidth() => this.minimumWidth;

        internal int GetMinimumHeight() => this.minimumHeight;

        internal bool GetIsResponsive() => this.isResponsive;

        internal string GetCssClass() => this.cssClass;

        internal int GetZIndex() => this.zIndex;

        internal string GetExportName() => this.exportName;

        internal string GetExportFormat() => this.exportFormat;

        internal int GetDecimalPlaces() => this.decimalPlaces;

        internal double GetScale() => this.zoom;

        /// <summary>
        /// Clears the engine's selected-value collection directly, while AddSelectedValue goes
        /// through the engine's own add method together with a field type.
        /// </summary>
        internal void ClearSelectedValues()
        {
            mrReport_.ValeurSelectionned.Clear();
        }

        internal void AddSelectedValue(string value, TChampType mrChampType)
        {
            mrReport_.AjouterValeurSelectionned(value, mrChampType);
        }

        /// <summary>
        /// The condition getters below read the engine report on every call, so they follow changes
        /// made after construction.
        /// </summary>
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
        /// through GetIsRenvoyerLesLibellesAChaqueSautDePage. Both must share the same model, and this report's page name
        /// must appear in the target's detail sheet list. A null target, or a report not placed on
        /// any page, gives false.
        /// </summary>
        internal bool HasMatchingDetailPage(MyReport_ mrReport_cible)
        {
            bool vr;
            // The tests run in order from the cheapest to the most costly. The null check has to
            // come first because later branches read the target's fields, and the page lookup runs
            // only when every flag and model test has passed.
            if (mrReport_cible == null)
            {
                vr = false;
            }
            else if (!mrReport_.IsDetail)
            {
                vr = false;
            }
            else if (!mrReport_cible.GetIsRenvoyerLesLibellesAChaqueSautDePage())
            {
                vr = false;
            }
            else if (mrReport_.mrModele != mrReport_cible.mrReport_.mrModele)
            {
                vr = false;
            }
            else
            {
                // Finds the page that holds this report through the owning project's reporting
                // list. A report that is on no page gives null and so false.
                TmrPage mrPage = (mrReport_.MyOwner as TmrProjetWeb).mrReportingList.GetPageByReport(mrReport_);
                if (mrPage == null)
                {
                    vr = false;
                }
                else
                {
                    // IndexOf returns -1 when the name is missing. For example, if this report
                    // sits on page "P2" and the target's detail sheet list is "P1","P2", the
                    // result is true.
                    vr = mrReport_cible.mrReport_.NomFeuilleDetailList.IndexOf(mrPage.Nom) != -1;
                }
            }
            return vr;
        }

        /// <summary>
        /// Passes the name straight to the engine and returns its answer unchanged.
        /// </summary>
        internal bool IsConditionUsed(string x)
        {
            bool vr = mrReport_.IsUtiliseCondition(x);
            return vr;
        }

        internal TmrFormatCellule[] CreateFormats(string nom)
        {
            // The array length is fixed at 23 whatever nom is. Each slot gets a new default
            // TmrFormatCellule before the engine sees the array.
            int nombreFormats = 23;
            TmrFormatCellule[] mrFormatCelluleArray = new TmrFormatCellule[nombreFormats];
            int index = 0;
            while (index < nombreFormats)
            {
                mrFormatCelluleArray[index] = new TmrFormatCellule();
                index++;
            }

            // The engine fills the supplied array in place for the format type parsed from nom,
            // and the caller gets back those same instances.
            mrReport_.InitialiserFormat(mrFormatCelluleArray, Iterators.ParseFormatType(nom));
            return mrFormatCelluleArray;
        }

        /// <summary>
        /// Has the engine build this report's tables, then for each table merges rows and columns,
        /// moves the merges from every cell-disposition format into the table, and on qualifying
        /// crosstabs gives still-unclassified cells a disposition based on the row and column lists
        /// the merges produced. The tables are changed in place and the same array is returned.
        /// </summary>
        private TmrTableauSimple[] CreerRangeTableauSimple(TmrTableurWeb mrTableauWeb)
        {
            int itop;
            int j;
            int i;
            int ileft;
            TmrTableauSimple mrTableauSimple;
            // The tables are created before the try block; only the index lists below are released
            // in the finally block.
            TmrTableauSimple[] mrTableauSimpleArray = mrReport_.CreerReport(false);
            // Four index lists shared by every table in the loop. MergerLigne fills liGroupAn and
            // LignePasAfficher, and MergerColonne fills ColonneAAfficher and ColonnePasAfficher.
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
                    // The lists are emptied at the top of each pass so that row and column indices
                    // from the previous table do not leak into this one.
                    liGroupAn.Vider();
                    LignePasAfficher.Vider();
                    ColonneAAfficher.Vider();
                    ColonnePasAfficher.Vider();
                    // Row merge over the range from the table's column-header height to its full
                    // height, collecting the matching row indices into liGroupAn and
                    // LignePasAfficher.
                    mrReport_.MergerLigne(mrTableauWeb, liGroupAn, LignePasAfficher, mrTableauSimple, 0, mrTableauSimple.GetHauteurColonne(false), mrTableauSimple.GetHauteur(true), 0, 0, true, false);
                    // The column merge option is 1 when the engine reports that column labels are
                    // shifted, and 0 otherwise.
                    int MergerColonne_Option = 0;
                    if (mrReport_.GetIsDecalageLibelleColonne()) MergerColonne_Option = 1;
                    // Column merge over the range from the row-label width to the full width,
                    // collecting column indices into ColonneAAfficher and ColonnePasAfficher.
                    mrReport_.MergerColonne(mrTableauWeb, ColonneAAfficher, ColonnePasAfficher, mrTableauSimple, 0, mrTableauSimple.GetLargeurLigne(false), mrTableauSimple.GetLargeur(true), 0, 0, MergerColonne_Option, true, false);
                    // Runs after both merge calls for this table. Clones of every merge held in
                    // each disposition's format range are added to the table, then the source list
                    // is emptied so the next table does not receive the same merges again.
                    foreach (TDispositionCelluleType mrDispositionCellule in Enum.GetValues(typeof(TDispositionCelluleType)))
                    {
                        foreach (TmrFusion mrFusion in (mrReport_.get_mrFormatReportArray(mrDispositionCellule).mrRange as TmrRangeWeb).mrMergeList)
                        {
                            mrTableauSimple.mrFusionList.Add(mrFusion.Clone());
                        }

                        (mrReport_.get_mrFormatReportArray(mrDispositionCellule).mrRange as TmrRangeWeb).mrMergeList.Vider();
                    }

                    // Reclassification runs only for crosstabs where at least one subtotal item
                    // does not hide empty columns or rows. Any() on an empty subtotal list is
                    // false, so a crosstab with no subtotals is left as it is.
                    if (GetReportType() == TReportType.rtCrosstab
                        && GetSubtotals().Any(x => !x.MasquerLaColonneLigneSiVide))
                    {
                        // The index lists are copied into List<int> so Contains can be used. Rows
                        // from LignePasAfficher and columns from ColonnePasAfficher are named
                        // anchors; rows from liGroupAn and columns from ColonneAAfficher are named
                        // points.
                        List<int> AnchorColonneList = Iterators.AsEnumerable(LignePasAfficher).ToList();
                        List<int> PointColonneList = Iterators.AsEnumerable(liGroupAn).ToList();
                        List<int> AnchorLignelist = Iterators.AsEnumerable(ColonnePasAfficher).ToList();
                        List<int> PointLignelist = Iterators.AsEnumerable(ColonneAAfficher).ToList();
                        // For each anchor row, every non-null cell still marked dcAutre is given a
                        // disposition by its column: anchor column becomes dcLAndLA, point column
                        // becomes dcPointAndLA, any other column becomes dcLA. For example, with
                        // row 4 an anchor and column 2 a point, cell (4,2) becomes dcPointAndLA.
                        foreach (int Alx in AnchorColonneList)
                        {
                            for (i = 0; i < mrTableauSimple.GetLargeur(false); i++)
                            {
                                // Only cells still marked dcAutre are changed, so a cell
                                // classified by an earlier loop keeps that value. The order of the
                                // four loops (anchor rows, point rows, anchor columns, point
                                // columns) therefore decides which disposition wins.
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

                        // Same pattern for point rows: anchor column becomes dcLPAndLA, point
                        // column becomes dcPointAndLP, any other column becomes dcLP.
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

                        // For each anchor column, down the rows up to GetHauteur(false): anchor
                        // row becomes dcLAndLA, point row becomes dcLPAndLA, any other row becomes
                        // dcCA. Cells already set by the row loops are skipped by the dcAutre
                        // test.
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

                        // For each point column: anchor row becomes dcPointAndLA, point row
                        // becomes dcPointAndLP, any other row becomes dcCP. For example, row 7 in
                        // neither row list and column 3 a point gives dcCP for cell (7,3).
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
                // Released even when merging or classifying throws, because the lists are
                // allocated outside the try block.
                liGroupAn.Liberer();
                LignePasAfficher.Liberer();
                ColonneAAfficher.Liberer();
                ColonnePasAfficher.Liberer();
            }

            // The same array CreerReport returned, with its tables changed in place by the loop
            // above.
            TmrTableauSimpleList = mrTableauSimpleArray;
            return TmrTableauSimpleList;
        }

        /// <summary>
        /// Builds this report's tables. The flags only decide how the engine's IsVider flag is set
        /// before the tables are built.
        /// </summary>
        internal List<MyTableau> BuildTables(bool IsExcel, bool withVider, bool centralIsDetaillTableauFromExcel)
        {
            TmrTableurWeb mrTableauWeb = new TmrTableurWeb(mrReport_);
            // The sheet is connected before the try block, and the finally block always
            // disconnects and releases it, whether building succeeds or throws.
            mrTableauWeb.SeConnecter(false, false, string.Empty, 0);

            try
            {
                // Values are loaded into the sheet before IsVider is set and before any table is
                // created from them.
                mrReport_.RecupererValeur(mrTableauWeb);
                // When centralIsDetaillTableauFromExcel is true, IsVider keeps its current value.
                // Otherwise: not Excel gives true; Excel with withVider gives false; Excel without
                // withVider follows IsDetail. For example, IsExcel true, withVider false on a
                // detail report gives true.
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

                // Locks on the report's owner, so table building for this report does not run at
                // the same time as any other code that locks the same owner, including
                // BuildRecords.
                lock (mrReport_.MyOwner)
                {
                    TmrTableauSimple[] mrTableauSimpleArray = CreerRangeTableauSimple(mrTableauWeb);
                    // Returning from inside the lock still releases it and still runs the outer
                    // finally block that closes the sheet.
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
        /// Builds record rows for this report. It follows the same connect, load and release steps
        /// as BuildTables, but always sets IsVider to false first.
        /// </summary>
        internal List<MyEnregistrement> BuildRecords()
        {
            TmrTableurWeb mrTableauWeb = new TmrTableurWeb(mrReport_);
            mrTableauWeb.SeConnecter(false, false, string.Empty, 0);

            try
            {
                mrReport_.RecupererValeur(mrTableauWeb);
                // Set to false no matter what it was before, and the flag is not restored
                // afterwards.
                mrReport_.IsVider = false;
                // The generator is created after the values are loaded and is released in the
                // inner finally block, before the sheet is disconnected in the outer one.
                TmrGenerateurEnregistrementList mrGenerateurEnregistrementList = new TmrGenerateurEnregistrementList(this.mrReport_);

                try
                {
                    // Same lock object as BuildTables, so record and table generation on reports
                    // that share an owner run one at a time.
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
        /// Wraps the engine's format for the given disposition the first time it is asked for, then
        /// returns that same MyFormat on every later call, so any state held in the wrapper carries
        /// over between calls.
        /// </summary>
        internal MyFormat GetFormat(TDispositionCelluleType mrDispositionCellule)
        {
            if (!this.listMyFormat.ContainsKey(mrDispositionCellule))
            {
                this.listMyFormat.Add(mrDispositionCellule, new MyFormat(this.mrReport_.get_mrFormatReportArray(mrDispositionCellule)));
            }

            MyFormat value = listMyFormat[mrDispositionCellule];
            return value;
        }

        /// <summary>
        /// Only a master report does anything here; any other report gets an empty list. The zoom
        /// values become a record, and every detail report on this report's detail pages receives a
        /// new WHERE and HAVING filter group built from that record. Returns the names of the
        /// reports that were filtered.
        /// </summary>
        internal List<string> ApplyDetailFilters(MyGlobal.FW.Classe.StringList mrZoom)
        {
            List<string> result = new List<string>();
            if (!this.mrReport_.IsMaitre)
            {
                return result;
            }

            // The selected values are passed to the record as the StringList's comma text, with no
            // parent record.
            TmrEnregistrement mrEnregistrement = new TmrEnregistrement(mrZoom.CommaText, null, this.mrReport_);
            TmrProjetWeb mrProjetWeb = mrReport_.MyOwner as TmrProjetWeb;
            TmrPage mrPage = mrProjetWeb.mrReportingList.GetPageByReport(mrReport_);
            TmrReporting mrReporting_ = mrPage.MyOwner as TmrReporting;
            // Walks every page of the reporting that holds this report, keeping only pages whose
            // names are listed in this report's detail sheet list.
            foreach (TmrPage mrPage_ in mrReporting_.mrPageList)
            {
                if (this.mrReport_.NomFeuilleDetailList.IndexOf(mrPage_.Nom) != -1)
                {
                    foreach (TmrReport mrReport_tmp in mrPage_.mrReportList)
                    {
                        // A report qualifies when it is a detail report on the same model and has
                        // a different name, so this report is never filtered by itself even if it
                        // sits on a listed page.
                        if (mrReport_tmp.IsDetail && mrReport_tmp.mrModele == this.mrReport_.mrModele && mrReport_tmp.Nom != this.mrReport_.Nom)
                        {
                            // Detail filter setup runs before the new root groups are created for
                            // the target report.
                            this.mrReport_.InitialiserFiltreDetail(mrReport_tmp);
                            // true asks for the WHERE root and false for the HAVING root. Each
                            // root gets one new child group with a fresh name from
                            // NouveauNomGroupe, and Zoom_CreerFiltre fills both child groups from
                            // the record.
                            TmrFiltreReportGroupe FiltreReportRootWhere = mrReport_tmp.CreerNouveauFiltreRacine(true);
                            TmrFiltreReportGroupe FiltreReportRootHaving = mrReport_tmp.CreerNouveauFiltreRacine(false);
                            TmrFiltreReportGroupe FiltreReportWhere = new TmrFiltreReportGroupe(mrReport_tmp, FiltreReportRootWhere, mrReport_tmp.mrFiltreWhere.NouveauNomGroupe());
                            FiltreReportRootWhere.mrFiltreList.Add(FiltreReportWhere);

                            TmrFiltreReportGroupe FiltreReportHaving = new TmrFiltreReportGroupe(mrReport_tmp, FiltreReportRootHaving, mrReport_tmp.mrFiltreHaving.NouveauNomGroupe());
                            FiltreReportRootHaving.mrFiltreList.Add(FiltreReportHaving);
                            this.mrReport_.Zoom_CreerFiltre(mrEnregistrement, mrReport_tmp, FiltreReportWhere, FiltreReportHaving);
                            // Names are added once per matching report on each listed page, so
                            // reports with the same name on two pages give that name twice.
                            result.Add(mrReport_tmp.Nom);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Asks the engine for an alert variant of the given table. A null table from the engine
        /// gives null; otherwise the result is wrapped with the flag set to true.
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

        /// <summary>
        /// Joins two fixed table strings with the page title and this report's name, in that order.
        /// </summary>
        internal string BuildPageUrl(MyPage myPage)
        {
            string result = StringTable.aqn(503616203) + myPage.GetPageTitle() + StringTable.aqn(503624852) + this.GetNom();
            return result;
        }

        /// <summary>
        /// Creates a new engine report with the same owner, list and name, loads it from this
        /// report's comment text, and wraps it. The clone's copied fields come from the reloaded
        /// report, and its lists and format cache start empty.
        /// </summary>
        internal MyReport_ Clone()
        {
            mrReport.TmrReport mrReport1 = new mrReport.TmrReport(mrReport_.MyOwner, mrReport_.List, mrReport_.Nom);
            mrReport1.ChargerViaCommentaire(null, this.GetComment(), false, false, null, null, null);
            MyReport_ repofinclone = new MyReport_(mrReport1);
            return repofinclone;
        }

        /// <summary>
        /// With ASeuil true and IsExisteSeuil false, the width is always 100 percent. Otherwise
        /// stType3 uses largeurGraphique as a percentage and stType1 or any other type uses it as
        /// pixels; for example, 80 gives 80% or 80px.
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
                    return new Unit(largeurGraphique, UnitType.Percentage);
                case TDimensionGraphiqueType.stType1:
                default:
                    return new Unit(largeurGraphique, UnitType.Pixel);
            }
        }

        /// <summary>
        /// Same rule as the width without the threshold case: stType3 gives a percentage of
        /// HauteurGraphique, and every other type gives pixels.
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
        /// Cache for the reporting that owns this report's page. It is looked up on the first call
        /// and never refreshed, so moving the report to another page later is not reflected.
        /// </summary>
        private TmrReporting mrReporting_ = null;
        /// <summary>
        /// Goes from the owning project to the page that holds the report, then to that page's
        /// owner, cast to TmrReporting.
        /// </summary>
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
        /// The name of the cached reporting, not the name of the report.
        /// </summary>
        internal string GetReportName()
        {
            return IDMetierMRReporting().Nom;
        }
    }
}
