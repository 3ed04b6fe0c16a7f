/*
 * Wraps one report project for a web session: the constructor sets process-wide editor, product
 * and log-path settings, then builds the project object that every other member delegates to.
 * Instances are kept in the ASP.NET session or in an application-level store keyed by session ID.
 * Several values are loaded lazily and cached per instance: the post-center permission and the
 * publishable classeur list. Users must be loaded, by LoadUserList or TryEnableCenter, before the
 * current user can be found, checked or refreshed.
 */
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Collections.Generic;
using Borland.Delphi;
using MyGlobal;
using Borland.Vcl;
using mrConstante.Units;
using mrCommun.Units;
using mrEditeur.Units;
using mrProjet.Units;
using mrMasque.Units;
using mrConstante;
using mrCommun;
using mrEditeur;
using mrProjet;
using mrMasque;
using mrComponent;
using mrProjetWeb;
using mrLogin;
using mrUtilisateur;
using mrReporting;
using mrDestinataire;
using MyGlobal.FW.Cryptage;
using mrRangeWeb;

namespace Center.Classes.MyReportDotNet
{
    public sealed class MyProjet
    {
        private readonly NamedLabel mLabel;
        private readonly TmrProjetWeb mProjetWeb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string mProjet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string mServeur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string mUtilisateur;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string mSelectedItem;
        /// <summary>
        /// Cached result of GetPublishableClasseurs; null means not yet built, and
        /// ClearClasseurCache resets it to null.
        /// </summary>
        private List<MyClasseur> mClasseurs;
        /// <summary>
        /// Null until IsPostCenterAllowed first runs, so the project properties are loaded at most
        /// once per instance.
        /// </summary>
        private bool? mIsAutoriserPostCenter;

        /// <summary>
        /// The fields are assigned first because the label and the project object read them through
        /// the getters below.
        /// </summary>
        internal MyProjet(string aprojet, string aserveur, string amdp)
        {
            mUtilisateur = amdp;
            mServeur = aserveur;
            mProjet = aprojet;
            mLabel = new NamedLabel("mode=state;server =" + (this.GetProjectName() + ";" + "pwd=" + this.GetUserName()));
            TmrLogin lLogin = new TmrLogin();

            // These three assignments set static state shared by every instance in the process,
            // not just this one. The log path needs HttpContext.Current, so construction only
            // works during a request.
            mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(MyGlobal.MyEditeur.Editeur.Nom);
            mrProjet.Units.mrProjet.QuelProduit = mrConstante.TProduitType.pMyReportCenter;
            mrCommun.Units.mrCommun.mrCommun_CheminJournal =
                HttpContext.Current.Server.MapPath(Constantes.s_BasePath) + "\\" + "JournalCenter.txt";

            TmrProjetWeb lProjet = new TmrProjetWeb(null, lLogin, null, string.Empty, aserveur)
            {
                Nom = this.GetProjectName(),
                CheminMySystem = this.GetSystemPath(),
            };
            this.mProjetWeb = lProjet;
            // Must stay after mProjetWeb is assigned, since ApplyCultureFormat calls methods on
            // it.
            this.ApplyCultureFormat(); // charger le format
        }

        internal string GetProjectName()
        {
            return this.mProjet;
        }

        internal string GetSystemPath()
        {
            return this.mServeur;
        }

        internal string GetUserName()
        {
            return this.mUtilisateur;
        }

        internal string GetSelectedItem()
        {
            return this.mSelectedItem;
        }
        private void SetSelectedItem(string avalue)
        {
            this.mSelectedItem = avalue;
        }

        /// <summary>
        /// Only exact culture names match. "en-US" and "en-GB" get their own formats, while any
        /// other culture, such as "en-CA", "fr-FR" or the invariant culture, falls back to the
        /// French format.
        /// </summary>
        internal void ApplyCultureFormat()
        {
            //Nécessaire en fonction de la langue du serveur pour le formattage des dates et des nombres lors du parsing...
            if (("en-US" == System.Threading.Thread.CurrentThread.CurrentCulture.Name))
            {
                this.mProjetWeb.DefinirFormatSettingsUSA();
            }
            else if (("en-GB" == System.Threading.Thread.CurrentThread.CurrentCulture.Name))
            {
                this.mProjetWeb.DefinirFormatSettingsGB();
            }
            else
            {
                this.mProjetWeb.DefinirFormatSettingsFrancais();
            }
        }

        internal void SaveToSession(HttpContext context)
        {
            // Stores this instance under a fixed key, so a later save in the same session replaces
            // the earlier one.
            context.Session["MYREPORTMYPROJET"] = this;
        }

        internal static MyProjet GetFromSession(HttpContext context)
        {
            // Returns null when nothing is stored under the key, which HasSession relies on.
            MyProjet lMyProjet = (MyProjet)context.Session["MYREPORTMYPROJET"];
            return lMyProjet;
        }

        internal void StoreInContext(HttpContext context, string astrSessionID)
        {
            ProjectSessionStore.SaveToAppSession(context, this, astrSessionID);
        }

        internal void StoreWithKey(HttpContext context, string astrSessionID)
        {
            ProjectSessionStore.SaveToCenterAppSession(context, this, astrSessionID);
        }

        internal static MyProjet LoadFromContext(HttpContext context, string astrSessionID)
        {
            MyProjet lProjet = ProjectSessionStore.GetFromCenterAppSession(context, astrSessionID);
            return lProjet;
        }

        internal static MyProjet LoadFromContextWithKeys(HttpContext context, string astrSessionID, string astrCookieID)
        {
            MyProjet lProjet = ProjectSessionStore.GetFromCenterAppSession(context, astrSessionID, astrCookieID);
            return lProjet;
        }

        internal static bool HasAuthCookie()
        {
            // Reads the ambient HttpContext.Current, unlike the other helpers, which take a
            // context argument.
            bool lResultat = HttpContext.Current.Request.Cookies.Get("MYREPORTCOOKIE") != null;
            return lResultat;
        }

        internal bool IsPostCenterAllowed()
        {
            if (!this.mIsAutoriserPostCenter.HasValue)
            {
                // Loads the project properties only on the first call. Later changes are not seen
                // by this instance.
                this.mProjetWeb.ChargerPropriete();
                this.mIsAutoriserPostCenter = this.mProjetWeb.IsAutoriserPostCenter;
            }
            bool lResultat = this.mIsAutoriserPostCenter.Value;
            return lResultat;
        }

        /// <summary>
        /// Assumes the cookie is present, so check HasAuthCookie first. The stored value is
        /// URL-decoded before it is returned.
        /// </summary>
        internal static string GetAuthCookieValue(HttpContext context)
        {
            string lUrl = HttpUtility.UrlDecode(context.Request.Cookies.Get("MYREPORTCOOKIE").Value);
            return lUrl;
        }

        internal static bool HasSession(HttpContext context)
        {
            bool lResultat = GetFromSession(context) != null;
            return lResultat;
        }

        internal bool LoadUserList(bool aIsOKSiDemoInactif)
        {
            bool lResultat = this.mProjetWeb.ChargerUtilisateurList(true, aIsOKSiDemoInactif);
            return lResultat;
        }

        /// <summary>
        /// The argument only matters on the call that builds the cache. Later calls return the
        /// cached list whatever is passed, until ClearClasseurCache runs.
        /// </summary>
        internal List<MyClasseur> GetPublishableClasseurs(bool pPublierVisibilitePersonnalise)
        {
            TmrReportingList lReportingListFiltree;

            if (this.mClasseurs == null)
            {
                lReportingListFiltree = new TmrReportingList();
                foreach (TmrReporting lReporting in (TmrReportingList)this.mProjetWeb.mrReportingList)
                {
                    if (lReporting.IsPubliable)
                    {
                        // For example, a publishable reporting whose recipient list lacks the
                        // current user name is kept only when pPublierVisibilitePersonnalise is
                        // true. Unpublishable ones are always dropped.
                        var lIsAjouter = (pPublierVisibilitePersonnalise || lReporting.mrDestinataireList.GetByNom(this.GetUserName(), null) != null);
                        if (lIsAjouter)
                        {
                            lReportingListFiltree.Add(lReporting);
                        }
                    }
                }
                this.mClasseurs = Iterators.AsEnumerable(lReportingListFiltree, this).ToList();
            }
            return this.mClasseurs;
        }

        internal void RefreshUser(bool alIsEmbedded)
        {
            // Serializes refreshes on this instance, so two requests in the same session cannot
            // load it at the same time.
            lock (this)
            {
                TmrUtilisateur lUtilisateur = this.FindUser(this.GetUserName());

                // The display mask is loaded once per process, guarded by a static flag, even when
                // the user is not found below.
                if (!mrMasque.Units.mrMasque.mrMasque_IsMasqueAffichageCharged)
                {   
                    new TmrHelperWeb().ChargerMasqueAffichageWeb();

                }

                // If the user name is absent from the loaded list, the project keeps its previous
                // user and nothing more is loaded.
                if (lUtilisateur != null)
                {

                    this.mProjetWeb.mrUtilisateur = lUtilisateur;
                    this.mProjetWeb.IsEmbedded = alIsEmbedded;
                    this.mProjetWeb.ChargerToutWeb();
                }
            }
        }

        internal TmrUtilisateurList GetUserList()
        {
            TmrUtilisateurList lUtilisateurList = this.mProjetWeb.mrUtilisateurList;
            return lUtilisateurList;
        }

        internal TmrUtilisateur FindUser(string aUtilisateur)
        {
            TmrUtilisateur lUtilisateur = this.mProjetWeb.mrUtilisateurList.GetByNom(aUtilisateur, null);
            return lUtilisateur;
        }

        internal TmrReporting FindReporting(string aClasseurNom)
        {
            TmrReporting lClasseur = this.mProjetWeb.mrReportingList.GetByNom(aClasseurNom, null);
            return lClasseur;
        }

        internal void SaveCurrentUser()
        {
            this.mProjetWeb.SauverUtilisateurList(this.FindUser(this.GetUserName()), false, true);
        }

        /// <summary>
        /// The order matters: users are reloaded, their allowed-model lists cleaned, the current
        /// user re-resolved and parent filters added, and only then are reportings reloaded. The
        /// classeur cache is not cleared here.
        /// </summary>
        internal void ReloadUsersAndFilters()
        {
            this.mProjetWeb.ChargerUtilisateurList(false, false);
            this.mProjetWeb.mrUtilisateurList.NettoyerModeleAutoriseList();
            this.mProjetWeb.mrUtilisateur = this.mProjetWeb.mrUtilisateurList.GetByNom(this.GetUserName());
            // Walks the users from the last index to the first.
            for (int i = this.mProjetWeb.mrUtilisateurList.Count - 1; i >= 0; i--)
            {
                this.mProjetWeb.mrUtilisateurList[i].RajouterFiltreUtilisateurParent();
            }
            this.mProjetWeb.ChargerReportingList();
        }

        internal void ClearClasseurCache()
        {
            this.mClasseurs = null;
        }

        internal bool TryEnableCenter(bool alIsEmbedded)
        {
            // The load result is ignored. Success depends only on finding the user afterwards with
            // the center flag set.
            this.LoadUserList(false);
            TmrUtilisateur lUtilisateur = this.FindUser(this.GetUserName());
            bool lResultat;
            if (lUtilisateur != null && lUtilisateur.IsCenter)
            {
                this.RefreshUser(alIsEmbedded);
                lResultat = true;
            }
            else
            {
                lResultat = false;
            }
            return lResultat;
        }

        internal bool IsNotActiveDirectoryUser()
        {
            TmrUtilisateur lUtilisateur = this.FindUser(this.GetUserName());
            // An unknown user counts as not coming from Active Directory, so this returns true.
            bool lResultat = lUtilisateur == null || !lUtilisateur.IsFromActiveDirectory;
            return lResultat;
        }

        /// <summary>
        /// Requires the current user to be in the loaded list. The stored encrypted password is
        /// decrypted and compared by exact string equality.
        /// </summary>
        internal bool CheckPassword(string aMotDePasse)
        {
            TmrUtilisateur lUtilisateur = this.FindUser(this.GetUserName());
            bool lResultat = aMotDePasse == MyDES.DeCrypter(lUtilisateur.MotDePasseCrypte);
            return lResultat;
        }

        internal void ChangePassword(string aMotDePasse)
        {
            TmrUtilisateur lUtilisateur = this.FindUser(this.GetUserName());
            // The new password is encrypted before it is handed to the user object.
            lUtilisateur.ChangerMotDePasseCrypte(MyDES.Crypter(aMotDePasse));
        }

        internal string InterpretAt(string aTexte)
        {
            string lResultat = this.mProjetWeb.InterpreterArobase(aTexte);
            return lResultat;
        }

        internal void ApplyUserAttributes(string aAttributs, string aLogin)
        {
            TmrUtilisateur lUtilisateur = this.FindUser(this.GetUserName());
            // The delimiter and quote character are set before DelimitedText so that the parse
            // uses them. For example, a=1;"b=x;y" yields two entries, a=1 and b=x;y.
            lUtilisateur.AttributList.Delimiter = ';';
            lUtilisateur.AttributList.QuoteChar = '"';
            lUtilisateur.AttributList.DelimitedText = aAttributs;
            // Set after parsing, so a non-empty aLogin overrides any login value already present
            // in aAttributs. A null or empty aLogin leaves the parsed entries unchanged.
            if (!string.IsNullOrEmpty(aLogin))
            {
                lUtilisateur.AttributList.set_Values(mrConstante.Units.mrConstante.cLogin, aLogin);
            }
            lUtilisateur.IsComWeb = true;
        }

        internal IEnumerable<string> GetAttributeNames()
        {
            // Enumerates the project's attribute list, not the current user's.
            IEnumerable<string> lNoms = Iterators.AsEnumerable(this.mProjetWeb.AttributList);
            return lNoms;
        }
    }
}
