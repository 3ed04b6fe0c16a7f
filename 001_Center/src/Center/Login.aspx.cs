/*
 * Serves the login page. Each load reads the site settings to decide whether the logo shows, fills
 * in the footer and title, and shows a notice taken from the query string. It then checks the
 * floating and named license locks and stores the resulting state in etatSerialisation. The panel
 * and drop-down handlers decide whether the project is picked from a list or typed in, reusing a
 * value passed back in the query string. On login, one fixed account name is checked only against
 * the stored MD5 password; every other user goes through AuthenticateUser and then CheckLicence.
 * Page_Load must run before LoginUser_Authenticate, which reads the lock fields and the state
 * Page_Load sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.IO;
using Center.Classes;
using Center.Classes.Serialisation;
using Center.Classes.Serialisation.Classe;
using Center.Classes.Serialisation.MyEnum;
using Center.Classes.MyReportDotNet;

using MyGlobal;
using MyGlobal.FW.MyEditeur.MyEnum;

using mrUtilisateur;

namespace Center
{
    public partial class Login : Page
    {
        #region Gestion Verrou
        /// <summary>
        /// Floating-access lock, rebuilt and checked on every load; UpdateSerialisationState and
        /// CheckLicence both read it.
        /// </summary>
        private Verrou verrouFlottant;
        /// <summary>
        /// Named-access lock; its Logins list decides which users take a named seat in
        /// CheckLicence.
        /// </summary>
        private VerrouNomme verrouNomme;
        /// <summary>
        /// Written only by UpdateSerialisationState; when it equals EvaluationTermine,
        /// LoginUser_Authenticate refuses every login except the fixed account.
        /// </summary>
        private EnumEtatSerialisation etatSerialisation;
        #endregion
        #region Gestion Capcha
        /// <summary>
        /// URL-decoded in Page_Load and null when the key is absent; AfficherListeProjet and
        /// ddlProjet_OnDataBound read it, so they rely on Page_Load having set it first.
        /// </summary>
        private string capcha; //Permet de récupérer le Capcha que l'utilisateur a changé afin de l'intégrer dans le champ de saisie
        #endregion

        #region Events

        #region Pages

        /// <summary>
        /// Runs on every request, postbacks included, so the license state is recomputed before any
        /// login handler reads it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Parametrage parametrage = new Parametrage(false);

            // The logo is hidden when the setting is off or when the file built from the mapped
            // folder plus the file name is missing.
            if (!parametrage.IsAfficherLogo || !File.Exists(Server.MapPath(StringTable.GetString(503619992)) + StringTable.GetString(503643165)))
            {
                imLogo.Visible = false;
            }

            //La propriété LinkButton_APropos dans le code-behind n'étant prise en compte que sur postback asynchrone F5, on la définit ici
            ucAPropos.SetAProposButton(lkbAPropos);
            ucAPropos.SetAProposButton2(lkbAPropos);

            //Footer
            LabelFooter.Text = string.Format(Traduction.rs_PoweredBy0MarqueDe1, MyGlobal.MyEditeur.Editeur.NomProduits[EnumProduit.MyCenter], MyGlobal.MyEditeur.Editeur.Nom) + StringTable.GetString(503641941);

            Title = MyGlobal.MyEditeur.Editeur.NomProduits[EnumProduit.MyCenter];

            //Gestion Capcha
            capcha = HttpUtility.UrlDecode(Request.QueryString[StringTable.GetString(503619877)]);

            lbSessionExpire.Style.Add(StringTable.GetString(503641903), StringTable.GetString(503641917));

            // Only the first query-string value is compared, by position and whatever its key,
            // against two fixed strings that pick the notice text.
            if (Request.QueryString.Count > 0)
            {
                if (Request.QueryString[0] == StringTable.GetString(503641865))
                {
                    lbSessionExpire.Text = Traduction.rs_SessionExpire;
                }
                else if (Request.QueryString[0] == StringTable.GetString(503641885))
                {
                    lbSessionExpire.Text = StringTable.GetString(503642080);
                }
            }
            // When the project key is present, its message replaces any notice set just above.
            if (Request.QueryString[StringTable.GetString(503626661)] != null)
            {
                string projet = HttpUtility.UrlDecode(Request.QueryString[StringTable.GetString(503626661)]);
                lbSessionExpire.Text = string.Format(Traduction.rs_ProjetPrevisuInconnu, projet);
            }

            //Vérification Serialisation
            verrouFlottant = new Verrou(EnumProduitCenter.AccesFlottant);
            verrouNomme = new VerrouNomme(EnumProduitCenter.AccesNomme);
            verrouFlottant.CheckLicense();
            verrouNomme.CheckLicense();

            UpdateSerialisationState();
        }

        #endregion

        #region Controls

        /// <summary>
        /// Handles two panels, told apart by ID. The list panel shows when the project count isn't
        /// exactly one and the list setting is on; the text panel shows otherwise. The count
        /// includes the placeholder, so two configured projects give 3 entries. With one project,
        /// the list hides and the text panel shows; if the list setting is on, the box gets that
        /// name and is locked. With three projects and the setting off, the text panel shows,
        /// prefilled from capcha.
        /// </summary>
        protected void AfficherListeProjet(object sender, EventArgs e)
        {
            Panel Panel = (Panel)sender;
            List<Projet> projets = GetNomProjetList();
            Parametrage parametrage = new Parametrage(false);

            if (Panel.ID.Equals(StringTable.GetString(503620091)))
            {
                Panel.Visible = projets.Count != 1 && parametrage.IsAfficherListeProjet;
            }
            else if (Panel.ID.Equals(StringTable.GetString(503620042)))
            {
                bool Limite1Projet = projets.Count == 1;
                bool AfficherListe = projets.Count != 1 && !parametrage.IsAfficherListeProjet;
                Panel.Visible = AfficherListe || Limite1Projet;
                if (Panel.Visible)
                {
                    // With one project and the list setting off, neither branch runs, so the box
                    // stays empty and editable.
                    if (AfficherListe && (!string.IsNullOrEmpty(capcha) && !Limite1Projet))
                    { ((TextBox)(Panel.FindControl(StringTable.GetString(503620056)))).Text = capcha; }
                    else if (parametrage.IsAfficherListeProjet && Limite1Projet)
                    {
                        TextBox TextBoxNomProjet = (TextBox)(Panel.FindControl(StringTable.GetString(503620056)));
                        TextBoxNomProjet.Text = projets[0].Nom;
                        TextBoxNomProjet.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Cela permet d'apporter une nouvelle fonctionnalité à notre DropDownList
        /// On crée un nouvel élément qui sera toujours en première ligne de la liste
        /// </summary>
        protected void ddlProjet_OnDataBound(object sender, EventArgs e)
        {
            // A capcha that matches no item gives index -1, which clears the selection, and the
            // check below then treats that as no choice.
            DropDownList ddl = (DropDownList)sender;

            if (!string.IsNullOrEmpty(capcha)) //Permet de récupérer le Capcha que l'utilisateur a changé préalablement afin de l'intégrer dans le champ de saisie
            { ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByText(capcha)); }

            // The placeholder exists only when GetNomProjetList inserted it (two or more
            // projects); otherwise this block is skipped.
            ListItem Item = ddl.Items.FindByText(Traduction.rs_SelectionnezUnProjet);
            if (Item != null)
            {
                Item.Attributes.Add(StringTable.GetString(503642064), StringTable.GetString(503626137));
                // The placeholder is selected only when nothing past the first item is chosen, so
                // a restored capcha choice is kept.
                if (ddl.SelectedIndex <= 0)
                { ddl.SelectedIndex = ddl.Items.IndexOf(Item); }
            }
        }

        #endregion

        #region Etape Connexions
        protected void LoginUser_Authenticate(object sender, AuthenticateEventArgs e)
        {
            // Case-insensitive match on the fixed account; it is checked only against the MD5
            // password and skips the license state and CheckLicence entirely.
            if (StringTable.GetString(503639333).ToLower().Equals(LoginUser.UserName.ToLower()))
            {
                Parametrage parametrage = new Parametrage(false);
                bool administrateurAuthentique = CryptageMD5.IsIdentique(LoginUser.Password, parametrage.Password);
                if (administrateurAuthentique)
                {
                    // Resets the name to its stored casing, so later use sees one spelling.
                    LoginUser.UserName = StringTable.GetString(503639333);
                    e.Authenticated = true;
                    ActivityLog.Write(Request, Session.SessionID, LoginUser.UserName, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642044), string.Empty, string.Empty);

                    // The first successful login records today as the trial start;
                    // AuthenticateUser does the same for ordinary users.
                    if (!Verrou.GetTrialStart().HasValue)
                    {
                        Verrou.SetTrialStart(DateTime.Today);
                    }
                }
            }
            else if (EnumEtatSerialisation.EvaluationTermine != etatSerialisation)
            {
                string NomProjet = null;
                {
                    //initialisation du produit noyau avec les données sur l'éditeur
                    mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(
                                                                    MyGlobal.MyEditeur.Editeur.Nom);

                    mrProjet.Units.mrProjet.QuelProduit = mrConstante.TProduitType.tpCenter;
                    mrCommun.Units.mrCommun.mrCommun_CheminJournal = HttpContext.Current.Server.MapPath(StringTable.GetString(503619992)) + StringTable.GetString(503619984);

                    // The name comes from the drop-down when it is visible, else from the text box
                    // when that is visible; if neither is visible, NomProjet stays null.
                    DropDownList ddlNomProjet = (DropDownList)LoginUser.FindControl(StringTable.GetString(503619709));
                    if (ddlNomProjet.Visible)
                    {
                        NomProjet = ddlNomProjet.SelectedValue;
                    }
                    else
                    {
                        TextBox TextBoxNomProjet = (TextBox)LoginUser.FindControl(StringTable.GetString(503620056));
                        if (TextBoxNomProjet.Visible)
                        {
                            NomProjet = TextBoxNomProjet.Text;
                        }
                    }

                    // An empty name stops here with no message. A null name goes on to
                    // AuthenticateUser, where no project matches and the not-found message comes
                    // back.
                    if (!string.Empty.Equals(NomProjet))
                    {
                        // Credentials are checked before licenses, so CheckLicence, which may add
                        // logins and session counts in SessionManager, runs only for valid users.
                        if (!AuthenticateUser(NomProjet, LoginUser.UserName, LoginUser.Password, false, Session, Request, out string ErrorMessage))
                        {
                            if (!string.IsNullOrEmpty(ErrorMessage))
                            {
                                LoginUser.FailureText = ErrorMessage;
                            }
                        }
                        else if (!CheckLicence(NomProjet, LoginUser.UserName, etatSerialisation, verrouFlottant, verrouNomme, out ErrorMessage))
                        {
                            if (!string.IsNullOrEmpty(ErrorMessage))
                            {
                                LoginUser.FailureText = ErrorMessage;
                            }
                        }
                        else
                        {
                            List<Projet> projets = GetNomProjetList();
                            // The project is looked up again to build the MyProjet for the cookie;
                            // if it isn't found, e.Authenticated stays false.
                            Projet projet = projets.FirstOrDefault(x => x.Nom.Equals(NomProjet));

                            if (projet != null)
                            {
                                MyProjet myProjet = new MyProjet(NomProjet, projet.MySystem, LoginUser.UserName);

                                // gere le creation du cookie si l'utilisateur a travaille dans un autre projet
                                if (LoginUser.RememberMeSet)
                                {
                                    GestionCookie.EnregistrerProjetCookie(myProjet);
                                }

                                e.Authenticated = true;
                            }
                        }
                    }
                }
            }
            else
            {
                ActivityLog.Write(Request, Session.SessionID, User.Identity.Name, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503642522), string.Empty);
            }
        }

        /// <summary>
        /// Internal and static so other callers can pass p_IsPasswordCrypteMD5. Checks run in
        /// order: project exists, isn't the placeholder, login not empty, system file readable,
        /// user found with the right password, not a group, has Center access. Each false return
        /// sets p_ErrorMessage. Selecting the placeholder matches its own list entry and yields
        /// rs_ErrorSelectionProjet. Success writes the user name to the session, saves the project
        /// to the session and refreshes the user.
        /// </summary>
        internal static bool AuthenticateUser(string p_Nom, string p_Login, string p_Password, bool p_IsPasswordCrypteMD5, HttpSessionState p_Session, HttpRequest p_Request, out string p_ErrorMessage)
        {
            bool retour;

            List<Projet> ListProjet = Login.GetNomProjetList();
            Projet projetSel = ListProjet.FirstOrDefault(x => x.Nom.Equals(p_Nom));
            if (projetSel == null)
            {
                p_ErrorMessage = string.Format(Traduction.rs_ProjetIntrouvable, p_Nom);
                retour = false;
            }
            else if (Traduction.rs_SelectionnezUnProjet.Equals(projetSel.Nom))
            {
                p_ErrorMessage = Traduction.rs_ErrorSelectionProjet;
                retour = false;
            }
            else if (string.IsNullOrEmpty(p_Login))
            {
                p_ErrorMessage = Traduction.rs_UserNameRequired;
                retour = false;
            }
            else
            {
                MyProjet projet = new MyProjet(p_Nom, projetSel.MySystem, p_Login);

                try
                {
#pragma warning disable S2674 //cet appel permet de vérifier l'ouverture du fichier (accés au dossier lecteur réseau, droits de l'utilisateur)
                    // The empty using opens and closes the system file only to prove it can be
                    // read; any exception becomes the inaccessible message and is not logged.
                    using (FileStream myFile = File.OpenRead(projet.GetSystemPath() + StringTable.GetString(503619661)))
                    { }
#pragma warning restore S2674
                }
                catch
                {
                    p_ErrorMessage = Traduction.rs_MySystemInaccessible;

                    return false;
                }

                // The user list must be loaded before FindUser and GetUserList can return
                // anything.
                projet.LoadUserList(false);
                TmrUtilisateur utilisateur = projet.FindUser(projet.GetUserName());
                TmrUtilisateurList utilisateurs = projet.GetUserList();

                // An unknown user and a wrong password get the same message and the same log
                // entry.
                if (utilisateur == null || !IsPasswordValid(p_IsPasswordCrypteMD5, utilisateurs, utilisateur, p_Password))
                {
                    p_ErrorMessage = Traduction.rs_LoginIncorrect;
                    ActivityLog.Write(p_Request, p_Session.SessionID, projet.GetUserName(), StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641984), projet.GetProjectName());
                    retour = false;
                }
                else
                {
                    // Groups and users without Center access get different messages but write the
                    // same log code.
                    if (utilisateur.IsGroupe)
                    {
                        p_ErrorMessage = Traduction.rs_ErreurGroupeLogin;
                        ActivityLog.Write(p_Request, p_Session.SessionID, projet.GetUserName(), StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641711), projet.GetProjectName());
                        retour = false;
                    }
                    else if (!utilisateur.IsCenter)
                    {
                        p_ErrorMessage = Traduction.rs_ErrorAccesProduct;
                        ActivityLog.Write(p_Request, p_Session.SessionID, projet.GetUserName(), StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641711), projet.GetProjectName());
                        retour = false;
                    }
                    else
                    {
                        // The session entry is written before SaveToSession and RefreshUser, which
                        // work on the current context.
                        p_Session[StringTable.GetString(503642402)] = projet.GetUserName();
                        projet.SaveToSession(HttpContext.Current);
                        projet.RefreshUser(false);
                        //On enregistre la date de la première connexion pour le locatif offline
                        if (!Verrou.GetTrialStart().HasValue)
                        {
                            Verrou.SetTrialStart(DateTime.Today);
                        }

                        ActivityLog.Write(p_Request, p_Session.SessionID, projet.GetUserName(), StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642044), string.Empty, string.Empty);

                        p_ErrorMessage = string.Empty;
                        retour = true;
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// During evaluation or after it ends, returns true with an empty message and checks
        /// nothing. Otherwise, in order: each lock needing activation must have a valid local key;
        /// named-login rules; the floating seat count; then local-license day limits. Each failure
        /// logs an entry and returns false with a message.
        /// </summary>
        private bool CheckLicence(string p_Nom, string p_Login, EnumEtatSerialisation EnumEtatSerialisation, Verrou p_Verrou, VerrouNomme p_VerrouNomme, out string p_Message)
        {
            bool retour;
            if (EnumEtatSerialisation != EnumEtatSerialisation.EvaluationEnCours
                && EnumEtatSerialisation != EnumEtatSerialisation.EvaluationTermine)
            {
                // VerrouNomme sits in a Verrou array, so the key check treats both locks the same
                // way.
                foreach (Verrou itemverrou in new Verrou[] { p_Verrou, p_VerrouNomme })
                {
                    if (itemverrou.NeedsActivation() && !itemverrou.ValidateLocalKey())
                    {
                        p_Message = Traduction.rs_InvalidActivationKey;
                        ActivityLog.Write(Request, Session.SessionID, p_Login, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641670), p_Nom);

                        return false;
                    }
                }
                // A user listed in Logins is refused when SessionManager reports the limit
                // reached; otherwise the user is added. An unlisted user is refused only when the
                // floating lock needs no activation and its state is EvaluationTermine; otherwise
                // the user falls through to the floating check.
                if (p_VerrouNomme.NeedsActivation())
                {
                    if (p_VerrouNomme.Logins.Contains(p_Login))
                    {
                        if (SessionManager.IsLoginLimitReached(p_Login))
                        {
                            p_Message = Traduction.rs_UserDejaConnecte;
                            ActivityLog.Write(Request, Session.SessionID, p_Login, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503642213), p_Nom);

                            return false;
                        }
                        SessionManager.AddLogin(p_Login);
                    }
                    else if (!p_Verrou.NeedsActivation() && p_Verrou.GetSerialisationState() == EnumEtatSerialisation.EvaluationTermine)
                    {
                        p_Message = Traduction.rs_ConnexionNommeeImpossible;
                        ActivityLog.Write(Request, Session.SessionID, p_Login, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641635), p_Nom);

                        return false;
                    }
                }
                //Verification du nombre de connexion autorisées
                if (p_Verrou.GetSerialisationState() == EnumEtatSerialisation.Active && p_Verrou.NeedsActivation() && !SessionManager.IsLoginLimitReached(p_Login))
                {
                    if (SessionManager.IsLockExceeded(p_Verrou))
                    {
                        SessionManager.IncrementSessionCount();
                    }
                    else
                    {
                        p_Message = Traduction.rs_ErrorSlidingLicence;
                        ActivityLog.Write(Request, Session.SessionID, p_Login, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503642148), p_Nom);
                        return false;
                    }
                }
                // For a local license, running out of remote days is checked before the offline
                // limit, so that message wins when both apply.
                if (p_Verrou.IsLocalLicense())
                {
                    if (p_Verrou.HasNoRemoteDaysLeft())
                    {
                        p_Message = Traduction.rs_LocatifTermined;
                        ActivityLog.Write(Request, Session.SessionID, p_Login, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641837), p_Nom);

                        return false;
                    }
                    if (p_Verrou.IsOffline() && p_Verrou.HasExceededOfflineLimit())
                    {
                        p_Message = Traduction.rs_LocatifOfflineDepassed;
                        ActivityLog.Write(Request, Session.SessionID, p_Login, StringTable.GetString(503642536), StringTable.GetString(503642031), StringTable.GetString(503642550), StringTable.GetString(503641801), p_Nom);

                        return false;
                    }
                }
            }
            p_Message = string.Empty;
            retour = true;
            return retour;
        }

        /// <summary>
        /// Lecture des Projets référencés dans le paramétrage
        /// </summary>
        public static List<Projet> GetNomProjetList()
        {
            List<Projet> ListProjet = new List<Projet>();
            Parametrage parametrage = new Parametrage(true);
            ListProjet.AddRange(parametrage.Projets);
            // The placeholder goes first only with two or more projects: 2 configured give 3
            // entries, 1 gives 1, and 0 gives an empty list.
            if (ListProjet.Count > 1)
            {
                ListProjet.Insert(0, new Projet(Traduction.rs_SelectionnezUnProjet, string.Empty));
            }
            return ListProjet;
        }

        #region Serialisation

        /// <summary>
        /// If either lock needs activation, the state is Active whatever the floating state says;
        /// otherwise the floating lock decides. A local license may then lower the state to
        /// EvaluationTermine, which blocks ordinary logins in LoginUser_Authenticate. A state is
        /// always assigned here, but a banner is shown only for the ended or running evaluation and
        /// for the local-license cases.
        /// </summary>
        private void UpdateSerialisationState()
        {
            if (verrouFlottant.NeedsActivation() || verrouNomme.NeedsActivation())
            {
                etatSerialisation = EnumEtatSerialisation.Active; //Que one ou les deux
            }
            else
            {
                etatSerialisation = verrouFlottant.GetSerialisationState();    
            }

            if (etatSerialisation == EnumEtatSerialisation.EvaluationTermine)
            {
                ShowSerialisationMessage(Traduction.rs_EvaluationTerminated, StringTable.GetString(503641764));
            }
            else if (etatSerialisation == EnumEtatSerialisation.EvaluationEnCours)
            {
                // The remaining trial days sit between two string-table separators ahead of the
                // days label.
                string eval = Traduction.rs_EvaluationRunning + StringTable.GetString(503637184) + Verrou.GetTrialDaysLeft() + StringTable.GetString(503625778) + Traduction.rs_JoursRestant;
                ShowSerialisationMessage(eval, StringTable.GetString(503641728));
            }
            else if (verrouFlottant.IsLocalLicense()) //Le locatif ne devrait pouvoir être combiné aux licenses flottantes normalisées
            {
                if (verrouFlottant.IsOffline())
                {
                    if (verrouFlottant.HasExceededOfflineLimit())
                    {
                        //EvaluationTermine est vrai à ce moment
                        etatSerialisation = EnumEtatSerialisation.EvaluationTermine;
                        ShowSerialisationMessage(Traduction.rs_LocatifOfflineDepassed, StringTable.GetString(503641764));
                    }
                    else
                    {
                        //nbre de jours restants
                        ShowSerialisationMessage(string.Format(Traduction.rs_LocatifOfflinePasDepassed, 10 - verrouFlottant.GetOfflineDays()), StringTable.GetString(503641728));
                    }
                }
                else
                {
                    if (verrouFlottant.HasNoRemoteDaysLeft())
                    {
                        //EvaluationTermine est vrai à ce moment
                        etatSerialisation = EnumEtatSerialisation.EvaluationTermine;
                        ShowSerialisationMessage(Traduction.rs_LocatifTermined, StringTable.GetString(503641764));
                    }
                    else if (verrouFlottant.GetRemoteDays() < 30)
                    {
                        //nbre de jours restants
                        ShowSerialisationMessage(string.Format(Traduction.rs_LocatifBientotTermined, verrouFlottant.GetRemoteDays()), StringTable.GetString(503641728));
                    }
                }
            }
        }

        /// <summary>
        /// Shows the banner with the given CSS class. When the state is EvaluationTermine, it also
        /// puts the message ahead of any existing failure text, joined by a separator, so the login
        /// control shows it too.
        /// </summary>
        private void ShowSerialisationMessage(string p_Message, string p_CSS)
        {
            divcheckeval.Visible = true;
            Label_CheckEval.Text = p_Message;
            Label_CheckEval.CssClass = p_CSS;
            if (etatSerialisation == EnumEtatSerialisation.EvaluationTermine)
            {
                if (string.IsNullOrEmpty(LoginUser.FailureText))
                {
                    LoginUser.FailureText = p_Message;
                }
                else
                {
                    LoginUser.FailureText = p_Message + StringTable.GetString(503641452) + LoginUser.FailureText;
                }

            }
        }
        /// <summary>
        /// Fonction qui vérifie si le mot de passe est correcte
        /// </summary>
        /// <param name="estProjetDefaut">Middleware qui permet de sélectionner le mot de passe</param>
        /// <param name="TmrUtilisateursProjet">Contient l'ensemble des utilisateurs contenu dans le projet</param>
        /// <param name="TmrUtilisateurRecord">l'utilisateur connecté</param>
        /// <param name="p_Password">MotDePasse saisi par l'utilisateur</param>
        private static bool IsPasswordValid(bool estProjetDefaut, TmrUtilisateurList TmrUtilisateursProjet, TmrUtilisateur TmrUtilisateurRecord, string p_Password)
        {
            // The first argument is AuthenticateUser's p_IsPasswordCrypteMD5. When true, the
            // password is compared to the Guid of a user fetched by a fixed name from the list,
            // and TmrUtilisateurRecord is ignored. When false, PasswordValidator checks it against
            // the given user.
            bool retour;
            if (estProjetDefaut)
            {
                TmrUtilisateur gfsAdmin = TmrUtilisateursProjet.GetByNom(StringTable.GetString(503626179), null);
                retour = string.Equals(gfsAdmin.Guid, p_Password);
            }
            else
            {
                retour = PasswordValidator.CheckPassword(TmrUtilisateursProjet, TmrUtilisateurRecord, p_Password);
            }

            return retour;
        }
        #endregion

        #endregion

        #endregion
    }

}
