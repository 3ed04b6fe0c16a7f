/*
 * Binds the site parameters screen to a Parametrage object. On the first load it copies the stored
 * values into the template's controls. On a postback, either button builds a Parametrage, saves it
 * and rebuilds the colour style sheet. The controls are looked up by ID in ImplementLogicControls
 * and kept in fields, so Afficher and both click handlers depend on that method having run first
 * with a template present. Saving also marks the session's generated style sheets as to be
 * generated again, so the new colours reach the next page.
 */
using System;
using System.Web.UI.WebControls;
using Center.Classes;

namespace Center.Controls
{
    /// <summary>
    /// The site parameters screen (Param.aspx): shows what Parametrage reads from
    /// Settings\Default.xml, saves it back (Sauver) and regenerates the colour style sheet
    /// (GenererCustomCss); ResetColor puts the default colours back.
    /// </summary>
    public class SiteParamsControl : BaseTemplate.TemplatedControlBase
    {
        /// <summary>
        /// Filled by ImplementLogicControls from the template by ID; until then, or when there is
        /// no template, each of these stays null.
        /// </summary>
        private CheckBox cbListeProjet, cbDiffusionVide, cbReportingVide, cbLogo, cbBanniere, cbImagePage, cbImageBody, cbXmlGraphique, cbModeDebug;
        private TextBox txtTitre, txtCouleurPrincipaleRemplissage, txtCouleurPrincipaleContenu, txtCouleurSecondaireRemplissage, txtCouleurSecondaireContenu;
        private TextBox txtImageBanniere, txtImagePage, txtImageBody;
        private DropDownList ddlRepetitionBanniere, ddlRepetitionPage, ddlRepetitionBody;
        private Label lblMessage;

        protected override void ImplementLogicControls()
        {
            // Without a template nothing is looked up and no click handler is attached, so the
            // screen neither shows nor saves anything.
            if (Template == null) return;

            cbListeProjet = FindControl<CheckBox>("cbListeProjet");
            cbDiffusionVide = FindControl<CheckBox>("cbDiffusionVide");
            cbReportingVide = FindControl<CheckBox>("cbReportingVide");
            cbLogo = FindControl<CheckBox>("cbLogo");
            cbBanniere = FindControl<CheckBox>("cbBanniere");
            cbImagePage = FindControl<CheckBox>("cbImagePage");
            cbImageBody = FindControl<CheckBox>("cbImageBody");
            cbXmlGraphique = FindControl<CheckBox>("cbXmlGraphique");
            cbModeDebug = FindControl<CheckBox>("cbModeDebug");
            txtTitre = FindControl<TextBox>("txtTitre");
            txtCouleurPrincipaleRemplissage = FindControl<TextBox>("txtCouleurPrincipaleRemplissage");
            txtCouleurPrincipaleContenu = FindControl<TextBox>("txtCouleurPrincipaleContenu");
            txtCouleurSecondaireRemplissage = FindControl<TextBox>("txtCouleurSecondaireRemplissage");
            txtCouleurSecondaireContenu = FindControl<TextBox>("txtCouleurSecondaireContenu");
            txtImageBanniere = FindControl<TextBox>("txtImageBanniere");
            txtImagePage = FindControl<TextBox>("txtImagePage");
            txtImageBody = FindControl<TextBox>("txtImageBody");
            ddlRepetitionBanniere = FindControl<DropDownList>("ddlRepetitionBanniere");
            ddlRepetitionPage = FindControl<DropDownList>("ddlRepetitionPage");
            ddlRepetitionBody = FindControl<DropDownList>("ddlRepetitionBody");
            lblMessage = FindControl<Label>("lblMessage");

            // The handlers are attached on every request, postbacks included; without that, the
            // postback of a button would find no handler and its click would do nothing.
            FindControl<Button>("btnEnregistrer").Click += btnEnregistrer_Click;
            FindControl<Button>("btnCouleursDefaut").Click += btnCouleursDefaut_Click;

            // Only the first load fills the controls from the stored settings; doing so on a
            // postback would overwrite the user's edits before the click handler reads them.
            if (!Page.IsPostBack)
                Afficher(new Parametrage(false));
        }

        private void Afficher(Parametrage parametrage)
        {
            cbListeProjet.Checked = parametrage.IsAfficherListeProjet;
            cbDiffusionVide.Checked = parametrage.IsAfficherDiffusionVide;
            cbReportingVide.Checked = parametrage.IsAfficherReportingVide;
            cbLogo.Checked = parametrage.IsAfficherLogo;
            cbBanniere.Checked = parametrage.IsAfficherBanniere;
            cbImagePage.Checked = parametrage.IsAfficherImagePage;
            cbImageBody.Checked = parametrage.IsAfficherImageBody;
            cbXmlGraphique.Checked = parametrage.IsAfficherXMLGraphique;
            cbModeDebug.Checked = parametrage.IsModeDebug;
            txtTitre.Text = parametrage.CustomTitle;
            txtCouleurPrincipaleRemplissage.Text = parametrage.CouleurPrincipaleRemplissage;
            txtCouleurPrincipaleContenu.Text = parametrage.CouleurPrincipaleContenu;
            txtCouleurSecondaireRemplissage.Text = parametrage.CouleurSecondaireRemplissage;
            txtCouleurSecondaireContenu.Text = parametrage.CouleurSecondaireContenu;
            txtImageBanniere.Text = parametrage.ImageBanniere;
            txtImagePage.Text = parametrage.ImagePage;
            txtImageBody.Text = parametrage.ImageBody;
            // Each repetition number, as text, must equal the value of an item of its list, or
            // ASP.NET throws when SelectedValue is set; for example 2 selects the item whose value
            // is "2".
            ddlRepetitionBanniere.SelectedValue = parametrage.RepetitionImageBanniere.ToString();
            ddlRepetitionPage.SelectedValue = parametrage.RepetitionImagePage.ToString();
            ddlRepetitionBody.SelectedValue = parametrage.RepetitionImageBody.ToString();
        }

        /// <summary>Writes the screen's values into the settings, saves them and regenerates the colours.</summary>
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Every value shown on the screen is taken back from its control; the repetition
            // lists' values go through int.Parse, which throws on a value that is not an integer.
            var parametrage = new Parametrage(false)
            {
                IsAfficherListeProjet = cbListeProjet.Checked,
                IsAfficherDiffusionVide = cbDiffusionVide.Checked,
                IsAfficherReportingVide = cbReportingVide.Checked,
                IsAfficherLogo = cbLogo.Checked,
                IsAfficherBanniere = cbBanniere.Checked,
                IsAfficherImagePage = cbImagePage.Checked,
                IsAfficherImageBody = cbImageBody.Checked,
                IsAfficherXMLGraphique = cbXmlGraphique.Checked,
                IsModeDebug = cbModeDebug.Checked,
                CustomTitle = txtTitre.Text,
                CouleurPrincipaleRemplissage = txtCouleurPrincipaleRemplissage.Text,
                CouleurPrincipaleContenu = txtCouleurPrincipaleContenu.Text,
                CouleurSecondaireRemplissage = txtCouleurSecondaireRemplissage.Text,
                CouleurSecondaireContenu = txtCouleurSecondaireContenu.Text,
                ImageBanniere = txtImageBanniere.Text,
                ImagePage = txtImagePage.Text,
                ImageBody = txtImageBody.Text,
                RepetitionImageBanniere = int.Parse(ddlRepetitionBanniere.SelectedValue),
                RepetitionImagePage = int.Parse(ddlRepetitionPage.SelectedValue),
                RepetitionImageBody = int.Parse(ddlRepetitionBody.SelectedValue),
            };
            Enregistrer(parametrage);
        }

        /// <summary>Puts the default colours back, saves them and regenerates the colours.</summary>
        private void btnCouleursDefaut_Click(object sender, EventArgs e)
        {
            // Starts from a fresh Parametrage rather than from the posted values, so unsaved edits
            // to other fields of the screen are not kept.
            var parametrage = new Parametrage(false);
            parametrage.ResetColor();
            Enregistrer(parametrage);
            // Refilled after saving because on a postback the controls still hold the posted
            // colours; without this the screen would go on showing the old colours although the
            // defaults are saved.
            Afficher(parametrage);
        }

        private void Enregistrer(Parametrage parametrage)
        {
            // The style sheet is generated after the settings are saved, and the session's
            // generated style sheets are then marked as to be generated again, so pages use the
            // new colours instead of the copy held in the session.
            parametrage.Sauver();
            parametrage.GenererCustomCss();
            StyleSheetProvider.Instance().SetIsActive(false);
            // Both buttons end here, so both show the same translated confirmation.
            lblMessage.Text = MyGlobal.Traduction.rs_EnregistrerParametres;
        }
    }
}
