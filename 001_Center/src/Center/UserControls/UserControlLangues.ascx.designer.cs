namespace Center.UserControls
{
    public partial class UserControlLangues
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlChoixLangue;
        protected global::System.Web.UI.WebControls.ObjectDataSource dsListeLangues;
    }
}
