namespace Center.UserControls
{
    public partial class UserControlAPropos
    {
        protected global::System.Web.UI.WebControls.Panel pnAPropos;
        protected global::System.Web.UI.WebControls.Label lbProduit;
        protected global::System.Web.UI.WebControls.Label lbVersion;
        protected global::System.Web.UI.WebControls.Label lbCopyright;
        protected global::System.Web.UI.WebControls.Label lbSociete;
        protected global::System.Web.UI.WebControls.Button btFermer;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeAPropos;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeAPropos2;
    }
}
