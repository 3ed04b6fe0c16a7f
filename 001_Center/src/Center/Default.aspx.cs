/*
 * Code-behind for a home page that shows reportings and diffusions in list views fed by object
 * data sources. Page setup sets the title, redirects one configured account, passes the menu
 * update panel's client ID to script and adds a search placeholder. Page_Load reads two display
 * settings, and the DataBound handlers then use them to hide empty sections. Item commands
 * redirect to the reporting page. The refresh button reloads the session project before updating
 * both reporting data sources.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MyGlobal;

namespace Center
{
    public partial class _Default : Page
    {
        /// <summary>
        /// Both default to true, so empty sections stay visible unless Page_Load loads the
        /// settings. ActiverPanel reads these during data binding.
        /// </summary>
        bool isAfficherDiffusionVide = true, isAfficherReportingVide = true;
        protected override void OnPreInit(EventArgs e)
        {
            Title = MyGlobal.MyEditeur.Editeur.NomProduits[MyGlobal.FW.MyEditeur.MyEnum.EnumProduit.CENTERv2];

            var isDemoPossible = Constantes.ACCES_GLOBAL.LIGNE_USER2.Equals(User.Identity.Name);
            // Redirect with true ends the response, so for this account base.OnPreInit and the
            // later page stages do not run.
            if (isDemoPossible)
                Response.Redirect(Constantes.LIEN_PAGE_DEFAULT, true);

            base.OnPreInit(e);
        }

        protected override void OnInit(EventArgs e)
        {
            // The script stores the update panel's client ID in a global JavaScript variable so
            // client code can target the panel. Adding it inside the panel's content container
            // renders it as part of that panel.
            var myLiteral = new Literal { Text = "<script type='text/javascript'>MajProjetUpdatePanel = '" + UpdatePanel_Menu.ClientID + "';</script>" };
            UpdatePanel_Menu.ContentTemplateContainer.Controls.Add(myLiteral);
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            tbRecherche.Attributes.Add("placeholder", Traduction.rs_Rechercher);
            base.OnLoad(e);
        }

        #region event

        protected void Page_Load(object sender, EventArgs e)
        {
            var param = new Classes.Parametrage(false);
            isAfficherDiffusionVide = param.IsAfficherDiffusionVide;
            isAfficherReportingVide = param.IsAfficherReportingVide;
        }

        protected void lvDiffusion_OnItemDataBound(object sender, ListViewItemEventArgs e)
        {
            var lb = e.Item.FindControl("lbDelete") as LinkButton;
            // When confirm returns false, the click is cancelled and no delete postback happens.
            lb.OnClientClick = string.Format("return confirm('{0}');", Traduction.rs_ConfirmDeleteFolder);
        }

        protected void ListViewDocuments_OnItemDataBound(object sender, ListViewItemEventArgs e)
        {
            var lb = e.Item.FindControl("lbDelete") as LinkButton;
            lb.OnClientClick = string.Format("return confirm('{0}');", Traduction.rs_ConfirmDeleteDocument);
        }

        protected void lvReportings_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            // Both commands URL-encode the CommandArgument as the project id, but only
            // OpenReporting adds the auto flag set to True. Any other command name does nothing.
            switch (e.CommandName)
            {
                case "OpenReporting":
                    HttpContext.Current.Response.Redirect("../ZReport/Reporting.aspx?" + Constantes.QUERY_PROJET_ID + "=" + HttpUtility.UrlEncode((string)e.CommandArgument) + "&" + Constantes.QUERY_IS_AUTO + "=True", true);
                    break;
                case "OpenRap":
                    var toto = (string)e.CommandArgument;
                    HttpContext.Current.Response.Redirect("../ZReport/Reporting.aspx?" + Constantes.QUERY_PROJET_ID + "=" + HttpUtility.UrlEncode(toto), true);
                    break;
            }
            
        }

        protected void lvReportings_DataBound(object sender, EventArgs e)
        {
            ActiverPanel(sender);
        }

        protected void lvDiffusion_DataBound(object sender, EventArgs e)
        {
            ActiverPanel(sender);
        }

        /// <summary>
        /// The sender's identity picks the section. A section is shown if its setting allows it to
        /// be empty or either of its lists has items. For example, with no parent items and 3
        /// unparented ones, the parent list is hidden. If both lists are empty, the parent list
        /// stays visible.
        /// </summary>
        private void ActiverPanel(object e)
        {
            if (e == lvDiffusionSansParent || e == lvDiffusionParents)
            {
                panDiffusions.Visible = isAfficherDiffusionVide || lvDiffusionParents.Items.Any() || lvDiffusionSansParent.Items.Any();
                headerTreeViewDiffusions.Visible = panDiffusions.Visible;
                headerTileViewDiffusions.Visible = panDiffusions.Visible;
                if (!lvDiffusionParents.Items.Any() && lvDiffusionSansParent.Items.Any())
                {
                    lvDiffusionParents.Visible = false;
                }
                else
                {
                    lvDiffusionParents.Visible = true;
                }

            }
            else if (e == lvDossierReportings || e == lvReportingsSansDossier)
            {
                panReporting.Visible = isAfficherReportingVide || lvDossierReportings.Items.Any() || lvReportingsSansDossier.Items.Any();
                headerTreeViewRapports.Visible = panReporting.Visible;
                headerTileViewRapports.Visible = panReporting.Visible;
                if (!lvDossierReportings.Items.Any() && lvReportingsSansDossier.Items.Any())
                {
                    lvDossierReportings.Visible = false;
                }
                else
                {
                    lvDossierReportings.Visible = true;
                }
            }
        }

        protected void MajProjet_Click(object sender, EventArgs e)
        {
            // The project is taken from the session, and its workbook cache is cleared and users
            // and filters are reloaded before both reporting data sources run Update and the tab
            // panel refreshes.
            var myProjet = Classes.MyReportDotNet.MyProjet.GetFromSession(HttpContext.Current);
            myProjet.ClearClasseurCache();
            myProjet.ReloadUsersAndFilters();
            odsDossierReporting.Update();
            odsReportingSansDossier.Update();
            upanTab.Update();
            StyleSheetProvider.Instance().SetIsActive(false);
            // This registers a script on the partial postback that calls image_reset for 'img' on
            // the client.
            ScriptManager.RegisterClientScriptBlock(upanTab, typeof(UpdatePanel), "Reset", "image_reset('img');", true);
        }

        #endregion
    }
}
