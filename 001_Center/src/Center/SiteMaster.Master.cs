/*
 * Builds the shared page frame. On each load it reads display settings from Parametrage to hide
 * the logo, set the banner, page and body backgrounds when their image files exist, fill the
 * custom title and write the footer. OnInit reads the project from the session so that OnLoad and
 * the password handlers can use it. A session flag keeps the change-password popup open across
 * postbacks: MonProfil_Click sets it and the cancel handler clears it. Logging out writes an
 * activity entry, ends the session and resets the stylesheet provider.
 */
namespace Center
{
    using System;
    using System.IO;
    using System.Web;
    using AjaxControlToolkit;
    using System.Web.UI;
    using System.Web.Security;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using MyGlobal;
    using MyGlobal.MyDate;
    using MyGlobal.MyEditeur;
    using Classes;
    using Classes.MyReportDotNet;

    /// <summary>
    /// Page maitre du site centrale.
    /// </summary>
    public partial class SiteMaster : MasterPage
    {
        /// <summary>
        /// Set in OnInit. OnLoad guards against it being null, while the password handlers call it
        /// directly.
        /// </summary>
        private MyProjet projet;

        /// <summary>
        /// Raised by base.OnLoad inside the OnLoad override, so it runs after the password popup
        /// state has been restored.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            var par = new Parametrage(false);

            body.Attributes.Add("onbeforeunload", "postToZero(event);");

            // The logo is hidden when the setting turns it off or when the file is absent under
            // the mapped repository, so a missing file is not rendered.
            if (!par.IsAfficherLogo || !File.Exists(Server.MapPath(Parametrage.CheminRepository) + Parametrage.NameLogo))
            {
                imLogo.Visible = false;
            }
            // Each background is applied only when its setting is on and its file exists on disk.
            // The CSS value is the resolved URL followed by the keyword from GetRepetition; for
            // example, code 2 yields "url(...) background-repeat-y;".
            if (par.IsAfficherBanniere && File.Exists(Server.MapPath(Parametrage.CheminRepository) + Parametrage.CheminImagesPersonnaliseesSite + par.ImageBanniere))
                divheader.Style.Add(
                    "background",
                    "url(" + ResolveUrl(Parametrage.CheminRepository + Parametrage.CheminImagesPersonnaliseesSite + par.ImageBanniere) + ") " +
                    GetRepetition(par.RepetitionImageBanniere) + ";");

            if (par.IsAfficherImagePage && File.Exists(Server.MapPath(Parametrage.CheminRepository) + Parametrage.CheminImagesPersonnaliseesSite + par.ImagePage))
                main.Style.Add(
                    "background",
                    "url(" + ResolveUrl(Parametrage.CheminImagesSite + par.ImagePage) + ") " +
                    GetRepetition(par.RepetitionImagePage) + ";");

            if (par.IsAfficherImageBody && File.Exists(Server.MapPath(Parametrage.CheminRepository) + Parametrage.CheminImagesPersonnaliseesSite + par.ImageBody))
                body.Style.Add(
                    "background",
                    "url(" + ResolveUrl(Parametrage.CheminImagesSite + par.ImageBody) + ") " +
                    GetRepetition(par.RepetitionImageBody) + ";");

            // When the setting is empty, the title from the markup is kept.
            if (!string.IsNullOrEmpty(par.CustomTitle))
                ltTitrePerso.Text = par.CustomTitle;

            // The about control receives both the header link and the footer link, so either one
            // opens it.
            ucAPropos.SetAProposButton(lkbAPropos);
            ucAPropos.SetAProposButton2(lkbAProposFoot);

            // Récupération des informations de l'éditeur.
            LabelFooter.Text = string.Format(Traduction.rs_PoweredBy0MarqueDe1, Editeur.NomProduits[MyGlobal.FW.MyEditeur.MyEnum.EnumProduit.CENTRALEJADE], Editeur.Nom) + " " + MyDateTime.CurrentYear;
        }

        /// <summary>
        /// Maps a stored repetition code to the text appended after the image URL: 1 and 3 give
        /// background-repeat-x, 2 gives background-repeat-y, and 0 or any other value gives
        /// background.
        /// </summary>
        private static string GetRepetition(int repetition)
        {
            switch (repetition)
            {
                case 0: { return "background";}
                case 1: { return "background-repeat-x";}
                case 2: { return "background-repeat-y";}
                case 3: { return "background-repeat-x";}
                default: { return "background";}
            }
        }

        protected void HeadLoginStatus_OnLoggedOut(object sender, EventArgs e)
        {
            // Journalisation
            ActivityLog.Write(Request, Session.SessionID, HttpContext.Current.User.Identity.Name, "Play2", "Déconnexion", string.Empty, string.Empty, string.Empty);

            // The log entry above is written before SessionManager.Logout runs, so it records the
            // identity and session id of the user who is leaving. The stylesheet provider is reset
            // last.
            SessionManager.Logout(HttpContext.Current, null, false);

            StyleSheetProvider.Instance().Reset(false);
        }

        protected override void OnInit(EventArgs e)
        {
            // Loaded before base.OnInit so the project is already available to OnLoad and to the
            // postback handlers, which run later in the page cycle.
            projet = MyProjet.GetFromSession(HttpContext.Current);
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Montrer ou non le mot de passe si l'utilisateur est administrateur
            if (!string.IsNullOrEmpty(HttpContext.Current.User.Identity.Name))
            {
                // Only for a named user: the popup reopens if the session flag is true, and a
                // missing flag counts as closed.
                if (Session[VariablesSessions.ShowPassword] != null)
                {
                    ShowChangePassword((bool) (Session[VariablesSessions.ShowPassword]));
                }
                else
                {
                    ShowChangePassword(false);
                }
            }

            // The profile entry shows only when a project exists and reports a user who is not
            // from Active Directory.
            lkbMonProfilDrop.Visible = projet?.IsNotActiveDirectoryUser() ?? false;

            base.OnLoad(e);
        }

        private void ShowChangePassword(bool show)
        {
            // Disabling the extender and hiding the panel keeps the popup from rendering. When
            // show is true, Show opens it at once.
            mpeMonProfil.Enabled = show;
            this.pnMonProfil.Visible = show;
            if (show)
            {
                mpeMonProfil.Show();
            }
        }

        protected void MonProfil_Click(object sender, EventArgs e)
        {
            ShowChangePassword(true);
            // Resets the dialog to its input state, because a previous successful change leaves
            // the fields disabled, the button hidden and the cancel label set to close.
            CurrentPassword.Enabled = true;
            NewPassword.Enabled = true;
            ConfirmNewPassword.Enabled = true;
            litWrongPass.Text = string.Empty;
            litPasswordOK.Text = string.Empty;
            ChangePasswordPushButton.Visible = true;
            CancelPushButton.Text = Traduction.rs_Annuler;
            Session[VariablesSessions.ShowPassword] = true;
        }

        protected void ChangePasswordPushButton_OnClick(object sender, EventArgs e)
        {
            // A new password equal to the current one is refused before the current one is checked
            // against the project. On success the user is saved, the fields are locked and cancel
            // becomes a close button.
            if (CurrentPassword.Text != NewPassword.Text)
            {
                if (projet.CheckPassword(CurrentPassword.Text))
                {
                    projet.ChangePassword(NewPassword.Text);
                    projet.SaveCurrentUser();
                    CurrentPassword.Enabled = false;
                    NewPassword.Enabled = false;
                    ConfirmNewPassword.Enabled = false;
                    litWrongPass.Text = string.Empty;
                    litPasswordOK.Text = Traduction.rs_PasswordChanged;
                    CancelPushButton.Text = Traduction.rs_Fermer;
                    ChangePasswordPushButton.Visible = false;
                }
                else
                {
                    litWrongPass.Text = Traduction.rs_WrongPassword;
                }
            }
            else
            {
                litWrongPass.Text = Traduction.rs_OldPasswordMustBeDifferent;
            }
        }

        /// <summary>
        /// Ferme la page du changement du mot de passe lorsqu'on appuie sur Annuler.
        /// </summary>
        protected void CancelPasswordPushButton_OnClick(object sender, EventArgs e)
        {
            ShowChangePassword(false);
            // Clearing the flag stops OnLoad from reopening the popup on the next request.
            Session[VariablesSessions.ShowPassword] = false;
        }
    }
}
