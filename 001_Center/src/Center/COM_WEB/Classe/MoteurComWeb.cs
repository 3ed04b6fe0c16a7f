/*
 * Serves remote report requests from a SQLite file, App_Data/COM_WEB.s3db, whose path needs a live
 * HttpContext. Each public entry first checks the login GUID with Select_Utilisateur. Refresh and
 * GetReporting then call ReportingComWeb.aspx over HTTP, with cookies from DefinirCookie carrying
 * the user, project and attribute. GetReportingXML instead loads the project in process and builds
 * XML. GetReporting and GetReportingXML also check the licence lock through
 * VerificationAccesDistant. Most outcomes are written back to the same file by Log as a status and
 * a French message. A failed call returns readable text rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Center.Classes;
using Center.Classes.MyReportDotNet;
using Center.Classes.Serialisation.Classe;
using MyGlobal;
using MyGlobal.FW.Classe;
using MyGlobal.FW.Helper;
namespace Center.COM_WEB.Classe
{
    public static partial class MoteurComWeb
    {
        #region Constantes
        /// <summary>
        /// Names of the four cookies that DefinirCookie attaches to every internal request to
        /// ReportingComWeb.aspx.
        /// </summary>
        public const string COOKIE_COMWEB_LOGIN = "comweb_login";
        public const string COOKIE_COMWEB_PROJET = "comweb_projet";
        public const string COOKIE_COMWEB_IS_COMWEB = "comweb_iscomweb";
        public const string COOKIE_COMWEB_ATTRIBUT = "comweb_attribut";
        #endregion Constantes

        #region Méthodes

        /// <summary>
        /// Opens the database, checks the opening through GetMessageErreur, connects with
        /// guidCenter, and only then inserts a connection row for login. It returns whatever
        /// Insert_ComConnexion returns. On either earlier failure it returns an empty string with
        /// isErreur true and message filled by the failing call.
        /// </summary>
        public static string CreateGUIDLogin(string guidCenter, string login, out bool isErreur, out string message)
        {
            // Same path as CheminBase, built inline here.
            string basePath = HttpContext.Current.Server.MapPath(@"~/App_Data/");
            string fichierBase = basePath + @"COM_WEB.s3db";
            ComWebDatabase moteurBaseSQLite = ConnectionFactory.Open(fichierBase);
            if (!moteurBaseSQLite.GetMessageErreur(out message))
            {
                isErreur = true;
                return string.Empty;
            }
            if (!moteurBaseSQLite.Connecter(guidCenter, out message))
            {
                isErreur = true;
                return string.Empty;
            }
            return moteurBaseSQLite.Insert_ComConnexion(login, out isErreur, out message);
        }

        /// <summary>
        /// Checks that the project page can be reached for this login without asking for a report.
        /// It returns an empty string on success, otherwise a message to show. Every exit except
        /// the success path logs a failure status.
        /// </summary>
        public static string Refresh(string guidLogin, string projet)
        {
            string message;
            // Two handles on the same file: journal receives the log rows and website is used for
            // reads.
            ComWebDatabase journal = ConnectionFactory.OpenJournal(CheminBase());
            ComWebDatabase website = ConnectionFactory.Open(CheminBase());
            string dt;
            bool isOk;
            string url;
            string ulrProjet;
            try
            {
                // Select_Utilisateur returns a string, and null or empty means the GUID is
                // unknown. That string, not guidLogin, is what goes into the cookie and the log.
                dt = website.Select_Utilisateur(guidLogin, out message);
                isOk = !string.IsNullOrEmpty(dt);
                if (!isOk)
                {
                    Log(journal, string.Empty, projet, string.Empty, string.Empty, false, ComWebStatus.IncorrectGuidLogin);
                    // A message filled in by the select takes priority over the generic text.
                    return string.IsNullOrEmpty(message) ? Traduction.rs_GuidLoginIncorrect : message;
                }
            }
            catch (Exception e)
            {
                // Any exception from the select is reported as an inaccessible database, whatever
                // its cause.
                Log(journal, string.Empty, projet, string.Empty, string.Empty, false, ComWebStatus.DatabaseInaccessible);
                return Traduction.rs_BaseComWebInaccessible;
            }
            url = null;
            RetourAvecErreur<string> resultBaseUrl = GetBaseUrl(projet);
            if (resultBaseUrl.IsOperationReussie)
            {
                url = resultBaseUrl.Retour;
            }
            if (string.IsNullOrEmpty(url))
                url = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
            // The project name is URL-encoded, so "Ventes 2" becomes "projet=Ventes+2";
            // true.ToString() below adds "&refresh=True".
            ulrProjet = url + @"/Center/COM_WEB/ReportingComWeb.aspx?projet=" + HttpUtility.UrlEncode(projet);
            ulrProjet = ulrProjet + @"&refresh=" + true.ToString();
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(ulrProjet);
            DefinirCookie(httpWebRequest, dt, projet, string.Empty);
            WebResponse reponse;
            try
            {
                // GetResponse throws WebException both when the server cannot be reached and when
                // it answers with an error status. Both cases are logged as ServerInaccessible and
                // return the exception text.
                reponse = httpWebRequest.GetResponse();
            }
            catch (WebException e)
            {
                Log(journal, dt, projet, string.Empty, string.Empty, false, ComWebStatus.ServerInaccessible);
                return e.Message;
            }
            using (WebResponse webResponse = reponse)
            {
                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                message = sr.ReadToEnd();
                // A link to Start.aspx in the returned page is taken as the sign that the project
                // was not found.
                bool isProjetTrouve = message.Contains("<a href=\"/Center/CENTER/Start.aspx\">");
                if (isProjetTrouve)
                {
                    Log(journal, dt, projet, string.Empty, string.Empty, false, ComWebStatus.IncorrectProject);
                    return string.Format(Traduction.rs_ProjetIntrouvable, projet);
                }
                Log(journal, dt, projet, string.Empty, string.Empty, true, ComWebStatus.Successful);
                return string.Empty;
            }
        }

        /// <summary>
        /// Shared access check for GetReporting and GetReportingXML. It verifies the login first,
        /// so that lock failures can be logged with the user string. It then checks the
        /// floating-access lock: evaluation over, rental ended, or offline period exceeded. On
        /// success it returns the journal handle and the user string. On failure it returns only an
        /// error message, after logging.
        /// </summary>
        private static RetourAvecErreur<Tuple<ComWebDatabase, string>> VerificationAccesDistant(string guidLogin, string projet, string reporting, string attribut)
        {
            string message;
            ComWebDatabase journal = ConnectionFactory.OpenJournal(CheminBase());
            ComWebDatabase website = ConnectionFactory.Open(CheminBase());
            string dataTable;
            try
            {
                dataTable = website.Select_Utilisateur(guidLogin, out message);
                bool isOk = !string.IsNullOrEmpty(dataTable);
                if (!isOk)
                {
                    Log(journal, string.Empty, projet, reporting, attribut, false, ComWebStatus.IncorrectGuidLogin);
                    return new RetourAvecErreur<Tuple<ComWebDatabase, string>>(string.IsNullOrEmpty(message) ? Traduction.rs_GuidLoginIncorrect : message);
                }
            }
            catch (Exception e)
            {
                Log(journal, string.Empty, projet, reporting, attribut, false, ComWebStatus.DatabaseInaccessible);
                return new RetourAvecErreur<Tuple<ComWebDatabase, string>>(Traduction.rs_BaseComWebInaccessible);
            }
            // Charger must run before any state is read from the lock.
            Verrou verrou = new Verrou(Center.Classes.Serialisation.MyEnum.EnumProduitCenter.AccesFlottant);
            verrou.Charger();
            if (verrou.RecupererEtatSerialisation() == Center.Classes.Serialisation.MyEnum.EnumEtatSerialisation.EvaluationTermine)
            {
                Log(journal, dataTable, projet, reporting, attribut, false, ComWebStatus.EvaluationTermined);
                return new RetourAvecErreur<Tuple<ComWebDatabase, string>>(Traduction.rs_EvaluationTerminated);
            }
            if (verrou.IsLocatif)
            {
                if (verrou.IsLocationTerminee())
                {
                    Log(journal, dataTable, projet, reporting, attribut, false, ComWebStatus.LocatifTermined);
                    return new RetourAvecErreur<Tuple<ComWebDatabase, string>>(Traduction.rs_LocatifTermined);
                }
                // Only an offline rental whose allowance is exceeded is refused; offline alone
                // passes.
                if (verrou.IsHorsLigne() && verrou.IsHorsLigneDepasse())
                {
                    Log(journal, dataTable, projet, reporting, attribut, false, ComWebStatus.LocatifOfflineDepassed);
                    return new RetourAvecErreur<Tuple<ComWebDatabase, string>>(Traduction.rs_LocatifOfflineDepassed);
                }
            }
            // Item1 is the journal handle, so callers log to the same connection that the checks
            // used.
            return new RetourAvecErreur<Tuple<ComWebDatabase, string>>(Tuple.Create(journal, dataTable), true, (string)null);
        }
        /// <summary>
        /// Returns the report page's HTML with links rewritten for use outside this site, or error
        /// text when a step fails. Only the full success path is logged as Successful; the HTTP and
        /// exception exits return without a log row.
        /// </summary>
        public static string GetReporting(string guidLogin, string projet, string reporting, string attribut)
        {
            RetourAvecErreur<Tuple<ComWebDatabase, string>> resultVerification = VerificationAccesDistant(guidLogin, projet, reporting, attribut);
            if (!resultVerification.IsOperationReussie)
                return resultVerification.MessageErreur;
            ComWebDatabase website = resultVerification.Retour.Item1;
            string dataTable = resultVerification.Retour.Item2;
            string url = null;
            RetourAvecErreur<string> resultBaseUrl = GetBaseUrl(projet);
            if (resultBaseUrl.IsOperationReussie)
            {
                url = resultBaseUrl.Retour;
            }
            if (string.IsNullOrEmpty(url))
                url = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
            string ulrProjet = url + @"/Center/COM_WEB/ReportingComWeb.aspx?projet=" + HttpUtility.UrlEncode(projet);
            ulrProjet = ulrProjet + @"&report=" + HttpUtility.UrlEncode(reporting);
            ulrProjet = ulrProjet + @"&refresh=" + true.ToString();
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(ulrProjet);
            DefinirCookie(httpWebRequest, dataTable, projet, attribut);
            string renamePath = string.Empty;
            // The rename path is optional; a failed or empty read leaves it empty and skips the
            // final replacement.
            RetourAvecErreur<string> resultBaseUrlRename = Select_GetBaseUrlRename(projet);
            if (resultBaseUrlRename.IsOperationReussie)
            {
                renamePath = resultBaseUrlRename.Retour;
            }
            string message;
            try
            {
                using (WebResponse webResponse = httpWebRequest.GetResponse())
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                    message = sr.ReadToEnd();
                    // The known Center script, style and image tags are first swapped for
                    // placeholders so the link rewriting below leaves them alone. They are
                    // restored afterwards with their root-relative paths.
                    message = message.Replace("<link href=\"/Center/CSS/styles.css\" rel=\"stylesheet\" />", "[COMWEB_STYLES]");
                    message = message.Replace("<script src=\"/Center/JS/control.js\" type=\"text/javascript\"></script>", "[COMWEB_CONTROL]");
                    message = message.Replace("<script src=\"/Center/JS/pigeon.js\" type=\"text/javascript\"></script>", "[COMWEB_PIGEON]");
                    message = message.Replace("<script src=\"/Center/JS/mootools-core-1.4.1.js\" type=\"text/javascript\"></script>", "[COMWEB_MOOTOOLS]");
                    message = message.Replace("<script src=\"/Center/JS/onload.js\" type=\"text/javascript\"></script>", "[COMWEB_ONLOAD]");
                    message = message.Replace("<script src=\"/Center/JS/rounded.js\" type=\"text/javascript\"></script>", "[COMWEB_ROUNDED]");
                    message = message.Replace("<img src=\"/Center/Images/", "[COMWEB_IMAGES]");
                    message = message.Replace("href=\"/", "href=\"");
                    message = message.Replace("src=\"/", "src=\"");
                    message = message.Replace("href='/", "href='");
                    message = message.Replace("src='/", "src='");
                    // Only relative links get the base URL: absolute, script and anchor links keep theirs.
                    message = Regex.Replace(message, "href=\"(?![a-zA-Z][a-zA-Z0-9+.-]*:|#)", m => "href=\"" + url + "/");
                    message = Regex.Replace(message, "src=\"(?![a-zA-Z][a-zA-Z0-9+.-]*:|#)", m => "src=\"" + url + "/");
                    message = Regex.Replace(message, "href='(?![a-zA-Z][a-zA-Z0-9+.-]*:|#)", m => "href='" + url + "/");
                    message = Regex.Replace(message, "src='(?![a-zA-Z][a-zA-Z0-9+.-]*:|#)", m => "src='" + url + "/");
                    // Placeholders are restored only after the regex steps, so these tags keep
                    // their "/Center/..." paths without the base URL.
                    message = message.Replace("[COMWEB_CONTROL]", "<script src=\"/Center/JS/control.js\" type=\"text/javascript\"></script>");
                    message = message.Replace("[COMWEB_PIGEON]", "<script src=\"/Center/JS/pigeon.js\" type=\"text/javascript\"></script>");
                    message = message.Replace("[COMWEB_MOOTOOLS]", "<script src=\"/Center/JS/mootools-core-1.4.1.js\" type=\"text/javascript\"></script>");
                    message = message.Replace("[COMWEB_ONLOAD]", "<script src=\"/Center/JS/onload.js\" type=\"text/javascript\"></script>");
                    message = message.Replace("[COMWEB_ROUNDED]", "<script src=\"/Center/JS/rounded.js\" type=\"text/javascript\"></script>");
                    message = message.Replace("[COMWEB_IMAGES]", "<img src=\"/Center/Images/");
                    message = message.Replace("[COMWEB_STYLES]", "<link href=\"/Center/CSS/styles.css\" rel=\"stylesheet\" />");
                    if (!string.IsNullOrEmpty(renamePath))
                    {
                        message = message.Replace(url, renamePath);
                    }
                }
            }
            catch (WebException e)
            {
                // Tries to return the error status code and body. Without a response, reading the
                // status throws, and the inner catch returns a summary of status, message and
                // inner exception instead.
                try
                {
                    using (WebResponse webResponse = e.Response)
                    {
                        HttpWebResponse httpWebResponse = (HttpWebResponse)webResponse;
                        string respone = "Response Status Code : " + httpWebResponse.StatusCode;
                        using (Stream stream = webResponse.GetResponseStream())
                        using (StreamReader sr2 = new StreamReader(stream))
                        {
                            return respone + "\r\n" + sr2.ReadToEnd();
                        }
                    }
                }
                catch (Exception ex)
                {
                    return "WebException\r\nStatus : " + e.Status + "\r\nMessage" + e.Message + "\r\nInner Exception :" + (e.InnerException == null ? ex.Message : e.InnerException.Message);
                }
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + ulrProjet + "\r\n" + e.StackTrace;
            }
            // Success is logged only after the rewriting has completed without an exception.
            Log(website, dataTable, projet, reporting, attribut, true, ComWebStatus.Successful);
            return RegexHelper.RetirerBaliseViewState(message);
        }
        /// <summary>
        /// Same access check as GetReporting, then builds the report as XML in process. Project,
        /// MySystem and report-lookup failures return XML of the form
        /// &lt;Center.Erreur&gt;&lt;Message&gt;…&lt;/Message&gt;&lt;/Center.Erreur&gt;, while
        /// access-check failures return plain text.
        /// </summary>
        public static string GetReportingXML(string guidLogin, string projet, string reporting, string attribut)
        {
            ReportRequest demande = new ReportRequest();
            demande.Project = projet;
            demande.ReportName = reporting;
            RetourAvecErreur<Tuple<ComWebDatabase, string>> resultVerification = VerificationAccesDistant(guidLogin, demande.Project, demande.ReportName, attribut);
            if (!resultVerification.IsOperationReussie)
                return resultVerification.MessageErreur;
            ComWebDatabase website = resultVerification.Retour.Item1;
            string dataTable = resultVerification.Retour.Item2;
            // Editor, product type and journal folder are assigned before the project is loaded.
            mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(MyGlobal.MyEditeur.Editeur.Nom);
            mrProjet.Units.mrProjet.QuelProduit = mrConstante.TProduitType.ComWeb;
            mrCommun.Units.mrCommun.mrCommun_CheminJournal = HttpContext.Current.Server.MapPath(@"~/App_Data/") + @"\";
            List<Projet> projets = new List<Projet>();
            Parametrage parametrage = new Parametrage(true);
            projets.AddRange(parametrage.Projets);
            // Matches the requested project with demande.IsProjet against the projects read by
            // Parametrage.
            Projet projetTrouve = projets.FirstOrDefault(demande.IsProjet);
            if (projetTrouve == null)
            {
                Log(website, dataTable, demande.Project, string.Empty, string.Empty, false, ComWebStatus.IncorrectProject);
                return string.Format("<Center.Erreur><Message>{0}</Message></Center.Erreur>", string.Format(Traduction.rs_ProjetIntrouvable, demande.Project));
            }
            MyProjet myProjet = new MyProjet(demande.Project, projetTrouve.MySystem, "ComWeb");
            try
            {
                // Opens and immediately closes MySystem.ini only to prove it is readable. Any
                // failure is logged as IncorrectProject with the MySystem-inaccessible message.
                using (File.OpenRead(myProjet.MySystem + @"\MySystem.ini"))
                {
                }
            }
            catch
            {
                Log(website, dataTable, demande.Project, string.Empty, string.Empty, false, ComWebStatus.IncorrectProject);
                return string.Format("<Center.Erreur><Message>{0}</Message></Center.Erreur>", Traduction.rs_MySystemInaccessible);
            }
            myProjet.ChargerClasseurs(true);
            myProjet.ChargerUtilisateurs();
            mrUtilisateur.TmrUtilisateur utilisateur = myProjet.RecupererUtilisateur("ComWeb");
            // Delimiter and QuoteChar must be set before DelimitedText so that attribut is parsed
            // with ';' and '"'.
            utilisateur.AttributList.Delimiter = ';';
            utilisateur.AttributList.QuoteChar = '"';
            utilisateur.AttributList.DelimitedText = attribut;
            // The user string from the access check is stored under the cLogin key, overriding any
            // value taken from attribut.
            utilisateur.AttributList.set_Values(mrConstante.Units.mrConstante.cLogin, dataTable);
            utilisateur.IsComWeb = true;
            MyClasseur classeur = myProjet.Classeurs().FirstOrDefault(demande.IsClasseur);
            if (classeur == null)
            {
                // This exit returns a fixed French message and writes no log row.
                return string.Format("<Center.Erreur><Message>{0}</Message></Center.Erreur>", "Rapport introuvable");
            }
            // The tab matching the report name is set on the workbook before the XML is generated
            // from it.
            classeur.DefinirOnglet(myProjet.RecupererOnglet(demande.ReportName));
            string xmlReporting = GenerateurXML.GenererXML(classeur);
            Log(website, dataTable, demande.Project, demande.ReportName, attribut, true, ComWebStatus.Successful);
            return xmlReporting;
        }
        #endregion Méthodes

        #region Méthodes privées
        /// <summary>
        /// Gives the request a fresh cookie container holding four cookies scoped to the target
        /// host, all URL-encoded. For example, the flag is "True", and an empty attribut gives an
        /// empty cookie value.
        /// </summary>
        private static void DefinirCookie(HttpWebRequest httpWebRequest, string guidLogin, string projet, string attribut)
        {
            httpWebRequest.CookieContainer = new CookieContainer();
            string host = httpWebRequest.RequestUri.Host;
            Cookie cookie = new Cookie(COOKIE_COMWEB_IS_COMWEB, HttpUtility.UrlEncode(bool.TrueString));
            cookie.Domain = host;
            httpWebRequest.CookieContainer.Add(cookie);
            cookie = new Cookie(COOKIE_COMWEB_PROJET, HttpUtility.UrlEncode(projet));
            cookie.Domain = host;
            httpWebRequest.CookieContainer.Add(cookie);
            cookie = new Cookie(COOKIE_COMWEB_LOGIN, HttpUtility.UrlEncode(guidLogin));
            cookie.Domain = host;
            httpWebRequest.CookieContainer.Add(cookie);
            cookie = new Cookie(COOKIE_COMWEB_ATTRIBUT, HttpUtility.UrlEncode(attribut));
            cookie.Domain = host;
            httpWebRequest.CookieContainer.Add(cookie);
        }

        /// <summary>
        /// Writes one row through Insert_ComRapport. The UI culture is switched to "fr" so the
        /// Traduction strings are stored in French, and it is restored in finally even when the
        /// insert throws. Successful and ServerInaccessible map to an empty result text.
        /// </summary>
        private static void Log(ComWebDatabase website, string guidLogin, string projet, string reporting, string attribut, bool isSucces, ComWebStatus statut)
        {
            System.Globalization.CultureInfo currentCultureAvant = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
            try
            {
                string resulat;
                switch (statut)
                {
                    case ComWebStatus.DatabaseInaccessible:
                        resulat = Traduction.rs_BaseComWebInaccessible;
                        break;
                    case ComWebStatus.EvaluationTermined:
                        resulat = Traduction.rs_EvaluationTerminated;
                        break;
                    case ComWebStatus.IncorrectGuidLogin:
                        resulat = Traduction.rs_GuidLoginIncorrect;
                        break;
                    case ComWebStatus.IncorrectProject:
                        resulat = string.Format(Traduction.rs_ProjetIntrouvable, projet);
                        break;
                    case ComWebStatus.LocatifTermined:
                        resulat = Traduction.rs_LocatifTermined;
                        break;
                    case ComWebStatus.LocatifOfflineDepassed:
                        resulat = Traduction.rs_LocatifOfflineDepassed;
                        break;
                    default:
                        resulat = string.Empty;
                        break;
                }
                website.Insert_ComRapport(guidLogin, projet, reporting, attribut, isSucces, resulat);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = currentCultureAvant;
            }
        }
        /// <summary>
        /// Reads the stored base URL. On an exception it logs DatabaseInaccessible and returns a
        /// failure with an empty value. A success can still carry an empty URL, which callers treat
        /// as absent; projet is used only for the log.
        /// </summary>
        private static RetourAvecErreur<string> GetBaseUrl(string projet)
        {
            string url;
            ComWebDatabase journal = ConnectionFactory.OpenJournal(CheminBase());
            ComWebDatabase moteurBaseSQLite = ConnectionFactory.Open(CheminBase());
            try
            {
                url = moteurBaseSQLite.Select_COM_PROJET_GetBaseUrl();
            }
            catch (Exception e)
            {
                Log(journal, string.Empty, projet, string.Empty, string.Empty, false, ComWebStatus.DatabaseInaccessible);
                return new RetourAvecErreur<string>(string.Empty, false, ComWebStatus.DatabaseInaccessible.ToString());
            }
            return new RetourAvecErreur<string>(url, true, null);
        }
        /// <summary>
        /// Same pattern as GetBaseUrl, for the replacement prefix that GetReporting applies last.
        /// </summary>
        private static RetourAvecErreur<string> Select_GetBaseUrlRename(string projet)
        {
            string renamePath;
            ComWebDatabase journal = ConnectionFactory.OpenJournal(CheminBase());
            ComWebDatabase moteurBaseSQLite = ConnectionFactory.Open(CheminBase());
            try
            {
                renamePath = moteurBaseSQLite.Select_COM_PROJET_GetBaseUrlRename();
            }
            catch (Exception e)
            {
                Log(journal, string.Empty, projet, string.Empty, string.Empty, false, ComWebStatus.DatabaseInaccessible);
                return new RetourAvecErreur<string>(string.Empty, false, ComWebStatus.DatabaseInaccessible.ToString());
            }
            return new RetourAvecErreur<string>(renamePath, true, null);
        }
        /// <summary>
        /// Resolved on each call from HttpContext.Current, so it works only during a request.
        /// </summary>
        private static string CheminBase()
        {
            string fichierBase = HttpContext.Current.Server.MapPath(@"~/App_Data/") + @"COM_WEB.s3db";
            return fichierBase;
        }

        private sealed partial class ReportRequest
        {
            /// <summary>
            /// Filled from the arguments of GetReportingXML and passed to the access check and to
            /// the project and workbook lookups.
            /// </summary>
            public string Project;
            public string ReportName;
        }

        /// <summary>
        /// Outcomes recorded by Log; each maps to a French message except Successful and
        /// ServerInaccessible.
        /// </summary>
        private enum ComWebStatus
        {
            Successful,
            IncorrectGuidLogin,
            DatabaseInaccessible,
            EvaluationTermined,
            IncorrectProject,
            LocatifTermined,
            LocatifOfflineDepassed,
            ServerInaccessible
        }
        #endregion Méthodes privées
    }
}
