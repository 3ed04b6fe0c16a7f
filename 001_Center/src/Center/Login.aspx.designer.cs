namespace Center
{
    public partial class Login
    {
        protected global::System.Web.UI.UpdatePanel upanLogin;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcheckeval;

        protected global::System.Web.UI.WebControls.Label Label_CheckEval;

        protected global::System.Web.UI.WebControls.Image imLogo;

        protected global::System.Web.UI.WebControls.Panel Panel2;

        protected global::System.Web.UI.WebControls.Label lbSessionExpire;

        protected global::System.Web.UI.WebControls.Login LoginUser;

        protected global::Center.UserControls.UserControlLangues ucLangues;

        protected global::System.Web.UI.WebControls.Label LabelFooter;

        protected global::System.Web.UI.WebControls.LinkButton lkbAPropos;

        protected global::Center.UserControls.UserControlAPropos ucAPropos;

        protected global::System.Web.UI.WebControls.Panel panelUpdateProgress;

        protected global::System.Web.UI.UpdateProgress UpdateProg1;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
    }
}
