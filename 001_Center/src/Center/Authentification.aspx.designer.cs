namespace Center
{
    public partial class Authentification
    {
        protected global::System.Web.UI.HtmlControls.HtmlLink Link1;

        protected global::System.Web.UI.HtmlControls.HtmlLink Link2;

        protected global::System.Web.UI.ScriptManager smDefault;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl main;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divheader;

        protected global::System.Web.UI.WebControls.Image imLogo;

        protected global::System.Web.UI.WebControls.Label Titre;

        protected global::System.Web.UI.UpdatePanel upanLogin;

        protected global::System.Web.UI.WebControls.Panel Panel2;

        protected global::System.Web.UI.WebControls.Label lbSessionExpire;

        protected global::System.Web.UI.WebControls.Login LoginUser;

        protected global::System.Web.UI.WebControls.Panel panelUpdateProgress;

        protected global::System.Web.UI.UpdateProgress UpdateProg1;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.HyperLink LienAnnuler;
    }
}
