using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using MyGlobal.MyEditeur;
using Center.Classes.MyReportDotNet;
using MyGlobal.FW;
using mrConstante;
using mrCommun.Units;
using mrProjet.Units;
using mrEditeur.Units;
using Center.Classes.Helper;
using mrUtilisateur;
using Center.Classes;

namespace Center
{
    public partial class Authentification : System.Web.UI.Page
    {
        /// <summary>
        /// Project name read from the query string. It pre-fills the project text box and
        /// pre-selects the matching entry in the project list.
        /// </summary>
        string _projetoriginal;
        string _redirection;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.Title = Editeur.NomProduits[MyGlobal.FW.MyEditeur.MyEnum.EnumProduit.MYREPORT];

            _projetoriginal = HttpUtility.UrlDecode(Request.QueryString["projet"]);
            _redirection = HttpUtility.UrlDecode(Request.Params["redirection"]);
            // Only allowed redirection targets are kept. A null value hides the cancel link and
            // skips the token redirect after login.
            if (!IsRedirectionAutorisee(_redirection))
                _redirection = null;

            Titre.Text = string.Format(MyGlobal.Traduction.rs_ConnectezVousRapports, Editeur.NomProduits[MyGlobal.FW.MyEditeur.MyEnum.EnumProduit.MYREPORT]);

            // Proposer le lien d'annulation
            if (!string.IsNullOrEmpty(_redirection))
            {
                // Adds the cancel flag with '&' or '?', depending on whether the target already
                // carries a query string.
                if (_redirection.Contains("?"))
                    LienAnnuler.NavigateUrl = _redirection + "&annuler=1";
                else
                    LienAnnuler.NavigateUrl = _redirection + "?annuler=1";
            }
            else
                LienAnnuler.Visible = false;
        }

        /// <summary>
        /// On affiche soit le control de liste de projet, soit le control de text projet, 
        /// </summary>
        protected void AfficherListeProjet(object sender, EventArgs e)
        {
            // The same handler serves three panels, and the panel's ID decides which rule applies.
            Panel panneau = (Panel)sender;

            Parametrage parametre = new Parametrage(false);
            List<Projet> lesProjets = getListeProjet();
            //On affiche le control de type linsteprojet que si le parametre est true et qui c est pour l afficher
            if (panneau.ID.Equals("divProjet"))
            {
                // Count is never 1 with several projects, because getListeProjet adds a blank
                // first entry. So "!= 1" means zero or several projects.
                panneau.Visible = lesProjets.Count != 1 && parametre.IsAfficherListeProjet;
            }
            else if (panneau.ID.Equals("divProjetNoSelection"))
            {
                panneau.Visible = lesProjets.Count != 1 && !parametre.IsAfficherListeProjet;
                if (panneau.Visible && !string.IsNullOrEmpty(_projetoriginal))
                    ((TextBox)panneau.FindControl("ProjetNoSelect")).Text = _projetoriginal;

            }
            else
            {
                // With exactly one project, nothing is asked. The hidden label carries its name,
                // and the Count check covers zero projects.
                panneau.Visible = lesProjets.Count == 1;
                Label name = (Label)LoginUser.FindControl("LoginProjetHidden");
                if (0 < lesProjets.Count)
                    name.Text = lesProjets[0].Nom;
            }
        }

        protected void ddlProjet_OnDataBound(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;

            if (!string.IsNullOrEmpty(_projetoriginal))
            {
                //Selectionner le projet dont le nom a été recupéré a partir de  la query string
                ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByText(_projetoriginal));
            }
        }

        /// <summary>
        /// La phase d'identification des utilisateurs
        /// </summary>
        protected void LoginUser_Authenticate(object sender, AuthenticateEventArgs e)
        {
            //conservation du nom du projet saisi pour la redirection sans le cookie qui n 'a pas le droit de contenir ce genre de caractere
            string nomProjet;
            // controler si le visuel affiche bien la page ( certains connecteurs forcent)
            this.Page.Validate("VSum");
            // Validates group "VSum" first. If it fails, the method returns before any product or
            // project initialisation.
            if (!this.Page.IsValid)
                return;

            //Inisialisation pour le produit
            mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(Editeur.Nom);
            // The editor and product must be set before the project and its users are loaded
            // below.
            mrProjet.Units.mrProjet.QuelProduit = TProduitType.MYREPORT;
            //Inisialisation pour le log1
            mrCommun.Units.mrCommun.mrCommun_CheminJournal = HttpContext.Current.Server.MapPath("~/App_Data/Log/") + "ConnexionLog.log";

            // Reads the project name in the same precedence as the panels: list, then free text,
            // then the hidden single-project label.
            DropDownList ddlProjet = (DropDownList)LoginUser.FindControl("LoginProjet");
            if (ddlProjet.Visible)
                nomProjet = ddlProjet.SelectedValue;
            else
            {
                TextBox textProjet = (TextBox)LoginUser.FindControl("ProjetNoSelect");
                if (textProjet.Visible)
                    nomProjet = textProjet.Text;
                else
                {
                    Label label = (Label)LoginUser.FindControl("LoginProjetHidden");
                    nomProjet = label.Text;
                }
            }

            // Vérifier que l'on a entré un nom de projet
            if (!string.Empty.Equals(nomProjet))
            {
                List<Projet> lesProjets = getListeProjet();
                // Exact, case-sensitive match on the name. The blank placeholder is never matched,
                // because empty names are skipped above.
                Projet projet = lesProjets.FirstOrDefault(x => nomProjet.Equals(x.Nom));
                if (projet == null)
                    LoginUser.FailureText = string.Format(MyGlobal.Traduction.rs_ProjetIntrouvable, nomProjet);
                else
                {
                    //Trouver le fichier Mysystem associé
                    MyProjet myProjet = new MyProjet(nomProjet, projet.MySystem, LoginUser.UserName);

                    // The executable is opened and closed at once only to prove it exists and is
                    // readable. Any exception gives the "inaccessible" message.
                    try
                    {
                        using (System.IO.FileStream fs = System.IO.File.OpenRead(myProjet.GetSystemPath() + @".exe"))
                        {
                        }
                    }
                    catch (Exception)
                    {
                        LoginUser.FailureText = MyGlobal.Traduction.rs_MySystemInaccessible;
                        return;
                    }
                    // The user list must be loaded before FindUser and GetUserList are used.
                    myProjet.LoadUserList(false);

                    // charger l'utilisateur correspondant
                    TmrUtilisateur login = myProjet.FindUser(myProjet.GetUserName());
                    TmrUtilisateurList users = myProjet.GetUserList();
                    // An unknown user gets the same message as a wrong password.
                    if (login != null && PasswordValidator.CheckPassword(users, login, LoginUser.Password))
                    {
                        // vérifier que l'on est pas connecté en groupe
                        if (login.IsGroupe)
                            LoginUser.FailureText = MyGlobal.Traduction.rs_ErreurGroupeLogin;
                        else if (!login.IsCenter)
                            LoginUser.FailureText = MyGlobal.Traduction.rs_ErrorAccesProduct;
                        else
                        {
                            myProjet.RefreshUser(false);

                            // Without a redirection, a successful login ends here with no message
                            // and no redirect.
                            if (!string.IsNullOrEmpty(_redirection))
                            {
                                // The token binds the project name to the user name.
                                string token = TokenHelper.CrypterToken(new Token(nomProjet, LoginUser.UserName));
                                string url;
                                if (_redirection.Contains("?"))
                                    url = string.Format("{0}&token={1}", _redirection, token);
                                else
                                    url = string.Format("{0}?token={1}", _redirection, token);

                                // Stored before the redirect. Redirect with true ends the
                                // response, so nothing after it runs.
                                myProjet.StoreInContext(System.Web.HttpContext.Current, token);
                                Response.Redirect(url, true);
                            }
                        }
                    }
                    else
                        LoginUser.FailureText = MyGlobal.Traduction.rs_LoginIncorrect;
                }
            }
        }

        /// <summary>
        /// The token and the cancel link go only to an http or https address of this site, or of a
        /// host listed in Web.config (REDIRECTIONS_AUTORISEES, separated by ';').
        /// </summary>
        private bool IsRedirectionAutorisee(string redirection)
        {
            Uri adresse;
            // A relative target is resolved against the current request URL, so "/page" stays on
            // this site. An absolute one keeps its own host.
            if (string.IsNullOrEmpty(redirection) || !Uri.TryCreate(Request.Url, redirection, out adresse))
                return false;
            // Authority includes the port. Hosts in the configured list are compared by host only,
            // ignoring case, and match on any port.
            return (adresse.Scheme == Uri.UriSchemeHttp || adresse.Scheme == Uri.UriSchemeHttps)
                && (adresse.Authority == Request.Url.Authority
                    || BisRefCenter.CReference.GetValueWebConfig("REDIRECTIONS_AUTORISEES").Split(';').Contains(adresse.Host, StringComparer.OrdinalIgnoreCase));
        }

        private static List<Projet> getListeProjet()
        {
            List<Projet> lesProjet = new List<Projet>();
            Parametrage parametre = new Parametrage(true);
            lesProjet.AddRange(parametre.Projets);
            // With several projects, a blank first entry makes the list start on an empty choice,
            // which ControlProjet_ServerValidate rejects.
            if (lesProjet.Count > 1)
                //On ajoute un projet vide pour initialiser le find qui utilise
                lesProjet.Insert(0, new Projet(string.Empty, string.Empty));
            return lesProjet;
        }

        protected void ControlProjet_ServerValidate(object source, ServerValidateEventArgs e)
        {
            //l'état par defaut de la liste n'est jamais valide donc
            if (string.Empty.Equals(e.Value))
            {
                // An empty value is the list's default entry or an empty text box, and is always
                // refused.
                e.IsValid = false;
            }
            else
                e.IsValid = true;
        }
    }
}
