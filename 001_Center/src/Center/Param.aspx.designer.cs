namespace Center
{
    public partial class Param
    {
        protected global::System.Web.UI.WebControls.HyperLink MenuAccueil;

        protected global::System.Web.UI.WebControls.HyperLink MenuAccueilExtra;

        protected global::Center.Controls.SiteParamsControl SiteParamsControl;
    }
}
