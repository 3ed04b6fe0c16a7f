namespace Center
{
    public partial class Administration
    {
        protected global::System.Web.UI.WebControls.HyperLink MenuAccueil;

        protected global::System.Web.UI.WebControls.HyperLink MenuAccueilExtra;

        protected global::System.Web.UI.WebControls.Literal LiteralAdministrationTitre;

        protected global::System.Web.UI.WebControls.HyperLink LinkButton_Parametrage;

        protected global::System.Web.UI.WebControls.Label LabelParametrage;

        protected global::System.Web.UI.WebControls.HyperLink LinkButton_Serialisation;

        protected global::System.Web.UI.WebControls.Label LabelSerialisation;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAdministrationMessage;

        protected global::System.Web.UI.WebControls.Label LiteralInformations;

        protected global::System.Web.UI.WebControls.Label LiteralMsgChangementCouleur;
    }
}
