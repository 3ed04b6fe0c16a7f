namespace Center
{
    public partial class Simple
    {
        protected global::System.Web.UI.HtmlControls.HtmlLink Link1;

        protected global::System.Web.UI.HtmlControls.HtmlLink Link2;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;

        protected global::System.Web.UI.HtmlControls.HtmlForm simpleForm;

        protected global::System.Web.UI.ScriptManager smDefault;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
