namespace Center
{
    public partial class SiteMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlLink Link1;

        protected global::System.Web.UI.HtmlControls.HtmlLink Link2;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl body;

        protected global::System.Web.UI.ScriptManager smDefault;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divheader;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder LeftHeadButtonPlaceHolder;

        protected global::System.Web.UI.WebControls.Image imLogo;

        protected global::System.Web.UI.WebControls.Literal ltTitrePerso;

        protected global::System.Web.UI.WebControls.LoginView LoginView1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ExtraPlaceHolder;

        protected global::Center.UserControls.UserControlLangues ucLangues;

        protected global::System.Web.UI.WebControls.LinkButton lkbAPropos;

        protected global::System.Web.UI.WebControls.LinkButton lkbMonProfilDrop;

        protected global::System.Web.UI.WebControls.LoginStatus HeadLoginStatus;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder Menu;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ReportingExtraContent;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl main;

        protected global::Center.UserControls.UserControlAPropos ucAPropos;

        protected global::System.Web.UI.WebControls.Panel pnMonProfil;

        protected global::System.Web.UI.WebControls.Panel wctlChangeMyPassword;

        protected global::System.Web.UI.WebControls.Label lblcurrentpassword;

        protected global::System.Web.UI.WebControls.TextBox CurrentPassword;

        protected global::System.Web.UI.WebControls.Label lblNewPassword;

        protected global::System.Web.UI.WebControls.TextBox NewPassword;

        protected global::System.Web.UI.WebControls.CompareValidator ConfirmNewPasswordCompare;

        protected global::System.Web.UI.WebControls.Label lblConfirmNewPassword;

        protected global::System.Web.UI.WebControls.TextBox ConfirmNewPassword;

        protected global::System.Web.UI.WebControls.CompareValidator newpasswordcompare;

        protected global::Center.Classes.AjaxValidationSummary ValidationSummary1;

        protected global::System.Web.UI.WebControls.Label litWrongPass;

        protected global::System.Web.UI.WebControls.Label litPasswordOK;

        protected global::System.Web.UI.WebControls.Button ChangePasswordPushButton;

        protected global::System.Web.UI.WebControls.Button CancelPushButton;

        protected global::System.Web.UI.WebControls.Button btFermerMonProfil;

        protected global::AjaxControlToolkit.ModalPopupExtender mpeMonProfil;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;

        protected global::System.Web.UI.WebControls.Label LabelFooter;

        protected global::System.Web.UI.WebControls.LinkButton lkbAProposFoot;
    }
}
