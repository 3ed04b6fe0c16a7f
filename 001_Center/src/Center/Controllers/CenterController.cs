/*
 * Exposes the REST endpoints under api/1.0/rest that a Center client uses to check its session
 * token, list publishable reportings grouped by folder, and get embedded-report tokens, attribute
 * names or a cache reset for a project. The token endpoints load a MyProjet from
 * ProjectSessionStore by token, or rebuild it from the decrypted token and the project list and
 * store it again under a freshly encrypted token. The three embedded endpoints share one preamble
 * under a static lock. They get or create the project's session entry, check IsPostCenterAllowed,
 * load users if none are loaded, and compare the guest user's Guid with the supplied guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Center.Classes;
using Center.Classes.Helper;
using Center.Classes.MyReportDotNet;
using MyGlobal;
using mrProjet.Units;
using mrEditeur.Units;
using mrCommun.Units;

namespace Center.Controllers
{
    [RoutePrefix("api/1.0/rest")]
    public sealed class CenterController : ApiController
    {
        public CenterController()
        {
        }

        /// <summary>
        /// Static, so every controller instance shares this one lock; it makes the
        /// lookup-then-create sequence of the embedded endpoints run for one request at a time.
        /// </summary>
        private static readonly Object m_cTockenLock = new Object();

        /// <summary>
        /// Connectivity test that echoes the two route segments back; no token or project is
        /// involved.
        /// </summary>
        [HttpGet, Route("helloworld/{firstName}/{lastName}")]
        public string HelloWorld(string firstName, string lastName)
        {
            string sResult = "Hello " + firstName + " " + lastName;
            return sResult;
        }

        /// <summary>
        /// Retait la liste des reportings groupées par répertoire
        /// </summary>
        [Route("reportings/{token}")]
        [HttpGet]
        public List<ElementREST> GetReportings(string token)
        {
            List<ElementREST> m_lListeReportings;
            MyProjet m_cCenterSystemVersionCourante;

            // Returns null when no project is stored for this token, so the client gets a null
            // body rather than an empty list.
            m_cCenterSystemVersionCourante = MyProjet.LoadFromContext(HttpContext.Current, token);
            if (m_cCenterSystemVersionCourante == null)
            {
                return null;
            }

            // The classeur cache and the users and filters are reloaded before listing, so the
            // list reflects the project's current state rather than what was loaded earlier.
            m_cCenterSystemVersionCourante.ClearClasseurCache();
            m_cCenterSystemVersionCourante.ReloadUsersAndFilters();
            m_lListeReportings = new List<ElementREST>();
            // Reportings without a folder are collected here and appended after all folders.
            List<ReportingREST> m_lReportings = new List<ReportingREST>();

            // Example: classeurs A (folder X), B (no folder), C (folder Y) and D (folder X) give
            // [X{A, D}, Y{C}, B]. Folders keep the order of their first member, and reportings
            // keep publication order inside each folder.
            foreach (MyClasseur m_cReporting in m_cCenterSystemVersionCourante.GetPublishableClasseurs(false))
            {
                if (!string.IsNullOrEmpty(m_cReporting.Dossier))
                {
                    //les reportings dans les dossiers
                    var m_cDossier = m_lListeReportings.OfType<DossierREST>().FirstOrDefault(d => d.Nom == m_cReporting.Dossier);
                    // Folder names are matched exactly and case-sensitively, so 'Sales' and
                    // 'sales' produce two DossierREST entries.
                    if (m_cDossier == null)
                    {
                        m_cDossier = new DossierREST(m_cReporting.Dossier);
                        m_lListeReportings.Add(m_cDossier);
                    }

                    m_cDossier.Reportings.Add(new ReportingREST(m_cReporting.Name));
                }
                else
                {
                    //les reportings hors dossiers en dernier
                    m_lReportings.Add(new ReportingREST(m_cReporting.Name));
                }
            }

            m_lListeReportings.AddRange(m_lReportings);
            return m_lListeReportings;
        }

        //=====================================


        /// <summary>
        /// Vérifie que l'utilisateur est toujours connecté
        /// </summary>
        [HttpGet, Route("isconnected/{token}")]
        public ResultToken IsUserConnected(string token)
        {
            ResultToken m_cResult;

            //est-ce du cache ?
            if (ProjectSessionStore.Contains(token))
            {
                // A token already held by ProjectSessionStore is accepted as is and echoed back
                // unchanged, without decrypting it or looking up the user.
                m_cResult = new ResultToken(EnumResultToken.Successful, token);
                return m_cResult;
            }

            //on décrypte le token
            //   un token illisible ou expiré n'est pas valide
            Token t;
            // Any exception from decryption, including one for an unreadable or expired token,
            // maps to InvalidToken with an empty token.
            try
            {
                t = TokenHelper.DecrypterToken(token);
            }
            catch (Exception)
            {
                return new ResultToken(EnumResultToken.InvalidToken, string.Empty);
            }

            // These assignments set process-wide static state (editor, product type and log path)
            // before any project object is built below, and they run on every check that misses
            // the cache.
            mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(MyGlobal.MyEditeur.Editeur.Nom);
            mrProjet.Units.mrProjet.QuelProduit = mrConstante.TProduitType.Center;
            mrCommun.Units.mrCommun.mrCommun_CheminJournal = HttpContext.Current.Server.MapPath(Constantes.s_BasePath) + Constantes.s_Logs;

            //on cherche si le projet existe
            Parametrage m_cParams = new Parametrage(true);
            Projet m_cProjet = m_cParams.Projets.FirstOrDefault(p => p.Nom == t.Projet);
            if (m_cProjet == null)
            {
                m_cResult = new ResultToken(EnumResultToken.InvalidToken, string.Empty);
                return m_cResult;
            }

            // Built from the token's project and user rather than from the session store, so a
            // valid token can restore a session that was removed.
            MyProjet m_cCenterSystemToken = new MyProjet(t.Projet, m_cProjet.MySystem, t.User);

            //on tente une ouverture
            try
            {
                // Opening and immediately closing the file named by mrConstante_FICHIERPROJET
                // under the system path only probes that it can be read; a failure of any
                // exception type yields InvalidToken.
                using (FileStream dummy = File.OpenRead(m_cCenterSystemToken.GetSystemPath() + mrConstante.Units.mrConstante.mrConstante_FICHIERPROJET))
                {
                }
            }
            catch
            {
                m_cResult = new ResultToken(EnumResultToken.InvalidToken, string.Empty);
                return m_cResult;
            }

            //pas besoin de tout rechargé (plus rapide)
            m_cCenterSystemToken.LoadUserList(false);

            // Only the user list is loaded, with LoadUserList(false), before the token's user is
            // looked up; an unknown user falls to the final else and is rejected.
            mrUtilisateur.TmrUtilisateur m_cUtilisateur = m_cCenterSystemToken.FindUser(m_cCenterSystemToken.GetUserName());
            if (m_cUtilisateur != null)
            {
                //on teste les droits
                if (m_cUtilisateur.IsGroupe || !m_cUtilisateur.IsCenter)
                {
                    // Group entries and users without the IsCenter flag are refused even though
                    // they exist in the list.
                    m_cResult = new ResultToken(EnumResultToken.InvalidToken, string.Empty);
                }
                else
                {
                    // On success the user is refreshed and a new token is encrypted from the same
                    // project and user. The project is then stored in the context with that new
                    // token, so the caller must use the returned token from then on.
                    m_cCenterSystemToken.RefreshUser(false);

                    //nouveau token identique
                    string _tTokenSortie = TokenHelper.CrypterToken(new Token(t.Projet, t.User));

                    m_cCenterSystemToken.StoreInContext(HttpContext.Current, _tTokenSortie);
                    m_cResult = new ResultToken(EnumResultToken.SuccessfulWithNewToken, _tTokenSortie);
                }
            }
            else
            {
                m_cResult = new ResultToken(EnumResultToken.InvalidToken, string.Empty);
            }

            return m_cResult;
        }

        //=====================================

        /// <summary>
        /// Deconnect l'utilisateur
        /// </summary>
        [Route("deconnect/{token}")]
        [HttpGet]
        public void DeconnectUser(string token)
        {
            // Drops the session entry for this token, so a later IsUserConnected call cannot take
            // the cached shortcut and must decrypt and revalidate the token.
            ProjectSessionStore.Remove(token);
        }

        //=====================================

        /// <summary>
        /// Retourne la liste des reportings groupées par répertoire
        /// </summary>
        [HttpGet, Route("refresh/{token}")]
        public List<ElementREST> RefreshReportings(string token)
        {
            // Validates the token first. The result carries the same token on a cache hit and a
            // newly encrypted one after a full check, and that returned token keys the lookups
            // below.
            ResultToken m_cResult = IsUserConnected(token);

            // Result is a string, so it is compared with the enum's name; both success outcomes
            // pass, and only InvalidToken falls through to the empty list.
            if (m_cResult.Result != EnumResultToken.InvalidToken.ToString())
            {
                //on initialise quand même
                MyProjet m_cCenterSystemVersionCourante = MyProjet.LoadFromContext(HttpContext.Current, m_cResult.Token);
                m_cCenterSystemVersionCourante.ClearClasseurCache();
                m_cCenterSystemVersionCourante.ReloadUsersAndFilters();
                return GetReportings(m_cResult.Token);
            }
            
            // Unlike GetReportings, an invalid token yields an empty list rather than null.
            return new List<ElementREST>();
        }

        //=====================================

        [HttpGet, Route("embedded/{project}/{guid}/{reporting}/{user}/{*attributes}")]
        public ResultEmbeddedToken GetEmbeddedToken(string project, string guid, string reporting, string user, string attributes)
        {
            MyProjet _cMyProjet;

            // The get-or-create step, the user loading and the guid check all run under the shared
            // static lock, so the three embedded endpoints execute one at a time across the
            // process.
            lock (m_cTockenLock)
            {
                // Session entries for embedded use are keyed by project name, not by a user token.
                _cMyProjet = ProjectSessionStore.GetCenterSystemVersionCourante(HttpContext.Current, project);
                if (_cMyProjet == null)
                {
                    //on cherche d'abord si le project existe
                    List<Projet> _lProjects = Login.GetNomProjetList();
                    // Exact, case-sensitive name match against the list returned by
                    // Login.GetNomProjetList.
                    Projet _cProject = _lProjects.FirstOrDefault(p => string.Equals(p.Nom, project));
                    if (_cProject == null)
                    {
                        return new ResultEmbeddedToken(false, string.Empty, string.Format("Le projet {0} n'existe pas", project));
                    }

                    //on crée le système (initialiser le token)
                    _cMyProjet = new MyProjet(project, _cProject.MySystem, user);
                    // The new MyProjet is created for the requesting user and stored before any
                    // check runs, so it stays in the session store even if a later check rejects
                    // the request.
                    ProjectSessionStore.SetCenterSystemVersionCourante(HttpContext.Current, _cMyProjet);
                }

                if (!_cMyProjet.IsPostCenterAllowed())
                {
                    // A project that does not allow posting to Center is reported as a missing
                    // reporting.
                    return new ResultEmbeddedToken(false, string.Empty, MyGlobal.Traduction.rs_ReportingInexistant);
                }

                //on vérifie que users.txt existe sinon pas besoin d'initialiser les utilisateurs
                if (_cMyProjet.GetUserList().Count == 0)
                {
                    //est-il accessible ?
                    try
                    {
                        // Users are loaded only while the list is empty. The project file is
                        // probed first, so an unreachable system is reported as
                        // rs_MySystemInaccessible before LoadUserList(true) is called.
                        using (FileStream dummy = File.OpenRead(_cMyProjet.GetSystemPath() + mrConstante.Units.mrConstante.mrConstante_FICHIERPROJET))
                        {
                        }
                    }
                    catch
                    {
                        return new ResultEmbeddedToken(false, string.Empty, MyGlobal.Traduction.rs_MySystemInaccessible);
                    }

                    _cMyProjet.LoadUserList(true);
                }

                //on recupère l'utilisateur
                mrUtilisateur.TmrUtilisateur _cUser = _cMyProjet.FindUser(Constantes.s_GuestName);

                //on teste le guid d'authentification
                if (_cUser == null || !string.Equals(_cUser.Guid, guid))
                {
                    // The guid must equal the guest user's Guid exactly (ordinal, case-sensitive),
                    // and a missing guest user is refused the same way.
                    return new ResultEmbeddedToken(false, string.Empty, "tu n'as pas les droits");
                }

                // {*attributes} is a catch-all route segment, so attributes holds the rest of the
                // path, slashes included. It is encoded together with project, reporting and user
                // into the opaque string returned to the caller.
                string _sParams = EmbeddedTokenEncoder.Encode(new EmbeddedTokenData(project, reporting, user, attributes));
                return new ResultEmbeddedToken(true, _sParams, string.Empty);
            }
        }

        //=====================================

        [Route("embedded_cache/{project}/{guid}")]
        [HttpDelete]
        public ResultResetCache ResetCache(string project, string guid)
        {
            MyProjet _cMyProjet;

            // Same preamble as GetEmbeddedToken, except that a project missing from the store is
            // created for the admin user name.
            lock (m_cTockenLock)
            {
                _cMyProjet = ProjectSessionStore.GetCenterSystemVersionCourante(HttpContext.Current, project);
                if (_cMyProjet == null)
                {
                    //on cherche d'abord si le project existe
                    List<Projet> _lProjects = Login.GetNomProjetList();
                    Projet _cProject = _lProjects.FirstOrDefault(p => string.Equals(p.Nom, project));
                    if (_cProject == null)
                    {
                        return new ResultResetCache(false, string.Format("Le projet {0} n'existe pas", project));
                    }

                    //on crée le système (initialiser le token)
                    _cMyProjet = new MyProjet(project, _cProject.MySystem, Constantes.s_AdminUserName);
                    ProjectSessionStore.SetCenterSystemVersionCourante(HttpContext.Current, _cMyProjet);
                }

                if (!_cMyProjet.IsPostCenterAllowed())
                {
                    return new ResultResetCache(false, MyGlobal.Traduction.rs_ReportingInexistant);
                }

                //on vérifie que users.txt existe sinon pas besoin d'initialiser les utilisateurs
                if (_cMyProjet.GetUserList().Count == 0)
                {
                    //est-il accessible ?
                    try
                    {
                        using (FileStream dummy = File.OpenRead(_cMyProjet.GetSystemPath() + mrConstante.Units.mrConstante.mrConstante_FICHIERPROJET))
                        {
                        }
                    }
                    catch
                    {
                        return new ResultResetCache(false, MyGlobal.Traduction.rs_MySystemInaccessible);
                    }

                    _cMyProjet.LoadUserList(true);
                }

                //on recupère l'utilisateur
                mrUtilisateur.TmrUtilisateur _cUser = _cMyProjet.FindUser(Constantes.s_GuestName);

                //on teste le guid d'authentification
                if (_cUser == null || !string.Equals(_cUser.Guid, guid))
                {
                    return new ResultResetCache(false, "tu n'as pas les droits");
                }

                // Removing the project's entry makes the next embedded call rebuild it and reload
                // its users. When no entry existed, the one created just above is checked and then
                // removed again.
                ProjectSessionStore.Remove(HttpContext.Current, project);

                return new ResultResetCache(true, string.Empty);
            }
        }

        //=====================================

        [Route("embedded_attributes/{project}/{guid}")]
        [HttpGet]
        public ResultEmbeddedAttributes GetAttributes(string project, string guid)
        {
            MyProjet _cMyProjet;

            // Same locked preamble as ResetCache; failures go through the message-only constructor
            // of ResultEmbeddedAttributes.
            lock (m_cTockenLock)
            {
                _cMyProjet = ProjectSessionStore.GetCenterSystemVersionCourante(HttpContext.Current, project);
                if (_cMyProjet == null)
                {
                    //on cherche d'abord si le project existe
                    List<Projet> _lProjects = Login.GetNomProjetList();
                    Projet _cProject = _lProjects.FirstOrDefault(p => string.Equals(p.Nom, project));
                    if (_cProject == null)
                    {
                        return new ResultEmbeddedAttributes(string.Format("Le projet {0} n'existe pas", project));
                    }

                    //on crée le système (initialiser le token)
                    _cMyProjet = new MyProjet(project, _cProject.MySystem, Constantes.s_AdminUserName);
                    ProjectSessionStore.SetCenterSystemVersionCourante(HttpContext.Current, _cMyProjet);
                }

                if (!_cMyProjet.IsPostCenterAllowed())
                {
                    return new ResultEmbeddedAttributes(MyGlobal.Traduction.rs_ReportingInexistant);
                }

                //on vérifie que users.txt existe sinon pas besoin d'initialiser les utilisateurs
                if (_cMyProjet.GetUserList().Count == 0)
                {
                    //est-il accessible ?
                    try
                    {
                        using (FileStream dummy = File.OpenRead(_cMyProjet.GetSystemPath() + mrConstante.Units.mrConstante.mrConstante_FICHIERPROJET))
                        {
                        }
                    }
                    catch
                    {
                        return new ResultEmbeddedAttributes(MyGlobal.Traduction.rs_MySystemInaccessible);
                    }

                    _cMyProjet.LoadUserList(true);
                }

                //on recupère l'utilisateur
                mrUtilisateur.TmrUtilisateur _cUser = _cMyProjet.FindUser(Constantes.s_GuestName);

                //on teste le guid d'authentification
                if (_cUser == null || !string.Equals(_cUser.Guid, guid))
                {
                    return new ResultEmbeddedAttributes("tu n'as pas les droits");
                }

                // ToList materializes the attribute names while the lock is still held.
                return new ResultEmbeddedAttributes(_cMyProjet.GetAttributeNames().ToList());
            }
        }
    }

    //=====================================
    //=====================================
}
