/*
 * Sets the administration page's title and heading from localized format strings, each filled with
 * the same product name from the editor's product-name table. It shows the message panel only when
 * the query string carries message=documentation-supprime.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Center
{
    [Center.HttpModule.CenterSecurity(IsAdminHandler = true)]
    public partial class Administration : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            Title = String.Format(MyGlobal.Traduction.rs_TitreAdministration, MyGlobal.MyEditeur.Editeur.NomProduits[(MyGlobal.FW.MyEditeur.MyEnum.EnumProduit)11]);

            var message = Request.QueryString["message"];
            // Any other or missing message value leaves the panel at its markup default
            // visibility.
            if (!String.IsNullOrEmpty(message))
            {
                if ("documentation-supprime" == message)
                {
                    divAdministrationMessage.Visible = true;
                }
            }

            LiteralAdministrationTitre.Text = String.Format(MyGlobal.Traduction.rs_CenterAdministration, MyGlobal.MyEditeur.Editeur.NomProduits[(MyGlobal.FW.MyEditeur.MyEnum.EnumProduit)11]);
        }
    }
}
