/*
 * Admin-only page, per IsAdminHandler on its security attribute; each load sets the title from the
 * product name and the home menu text.
 */
using System;
using System.Web;
using MyGlobal;
using MyGlobal.FW.MyEditeur.MyEnum;

namespace Center
{
    [Center.HttpModule.CenterSecurity(IsAdminHandler = true)]
    public partial class Param : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Title = string.Format(Traduction.rs_TitreParametrage, MyGlobal.MyEditeur.Editeur.NomProduits[EnumProduit.MyCenter]);
            MenuAccueil.Text = Traduction.rs_Accueil;
        }
    }
}
