namespace Center
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.LinkButton MajProjetExtra;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_Menu;
        protected global::System.Web.UI.WebControls.LinkButton MajProjet;
        protected global::System.Web.UI.WebControls.Panel panMenuDocuments;
        protected global::System.Web.UI.WebControls.LinkButton SearchButton;
        protected global::System.Web.UI.WebControls.TextBox tbRecherche;
        protected global::System.Web.UI.UpdatePanel upanTab;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl headerTreeViewRapports;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl headerTileViewRapports;
        protected global::System.Web.UI.WebControls.Panel panReporting;
        protected global::System.Web.UI.WebControls.ListView lvDossierReportings;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsDossierReporting;
        protected global::System.Web.UI.WebControls.ListView lvReportingsSansDossier;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsReportingSansDossier;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl headerTreeViewDiffusions;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl headerTileViewDiffusions;
        protected global::System.Web.UI.WebControls.Panel panDiffusions;
        protected global::System.Web.UI.WebControls.ListView lvDiffusionParents;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsDiffusionParent;
        protected global::System.Web.UI.WebControls.ListView lvDiffusionSansParent;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsDiffusionSansParent;
        protected global::System.Web.UI.WebControls.Panel panelUpdateProgress;
        protected global::System.Web.UI.UpdateProgress UpdateProg1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
    }
}
