/*
 * Serves remote report requests identified by a login GUID: the GUID is resolved to a login in a
 * database, license limits are checked, and the work is then either forwarded over HTTP to the
 * project's server or done locally to build report XML. Outcomes are written to a journal through
 * LogAccess, which maps each ReportStatus to a message. FetchReportHtml and GenerateReportXml
 * share Authenticate, while LoginWithGuid repeats only its GUID step, without the license checks.
 * The report methods return failures as message strings, so callers get either content or readable
 * error text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using Center.Classes;
using Center.Classes.MyReportDotNet;
using Center.Classes.Serialisation;
using Center.Classes.Serialisation.Classe;
using Center.Classes.Serialisation.MyEnum;
using Center.COM_WEB;
using MyGlobal.FW.Classe;
using MyGlobal.FW.Helper;

internal static class RemoteReportService
{
    #region Methodes
    /// <summary>
    /// Returns a GUID for login only after the database can be reached and guidCenter passes
    /// CheckGuid; either failure sets hasError and returns an empty string with the database's
    /// errorMessage. The path is built the same way as in GetDatabasePath.
    /// </summary>
    internal static String CreateGuidLogin(String guidCenter, String login, out Boolean hasError, out String errorMessage)
    {
        ComWebDatabase website = ConnectionFactory.Open(HttpContext.Current.Server.MapPath(StringTable.aqn(503619992)) + StringTable.aqn(503626720));
        if (!website.CanConnect(out errorMessage))
        {
            hasError = true;
            return String.Empty;
        }

        if (!website.CheckGuid(guidCenter, out errorMessage))
        {
            hasError = true;
            return String.Empty;
        }

        return website.GetOrCreateGuid(login, out hasError, out errorMessage);
    }

    /// <summary>
    /// Returns an empty string when the GUID maps to a login and the project's server answers for
    /// projectName; otherwise it returns a translated or server error message. Outcomes are logged
    /// with their ReportStatus.
    /// </summary>
    internal static String LoginWithGuid(String guid, String projectName)
    {
        ComWebDatabase journal = ConnectionFactory.OpenJournal(GetDatabasePath());
        ComWebDatabase website = ConnectionFactory.Open(GetDatabasePath());
        String login;
        try
        {
            // An empty login means the GUID is unknown; the database's own message is preferred,
            // with the generic translated one as fallback. Any exception during the lookup is
            // reported as an unreachable database.
            login = website.GetLoginForGuid(guid, out String message);
            if (String.IsNullOrEmpty(login))
            {
                LogAccess(journal, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectGuidLogin);
                if (String.IsNullOrEmpty(message))
                {
                    return MyGlobal.Traduction.rs_GuidLoginIncorrect;
                }
                return message;
            }
        }
        catch (Exception)
        {
            LogAccess(journal, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.DatabaseInaccessible);
            return MyGlobal.Traduction.rs_BaseComWebInaccessible;
        }
        String url = null;
        // A failed lookup is already logged inside GetServerUrl, so here it only leaves url null.
        RetourAvecErreur<String> retourAvecErreur = GetServerUrl(projectName);
        if (retourAvecErreur.IsOperationReussie)
        {
            url = retourAvecErreur.Retour;
        }
        // Without a stored server URL, the scheme, host and port of the current request are used,
        // so the call goes back to this same site.
        if (String.IsNullOrEmpty(url))
        {
            url = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
        }
        String urlProjet = url + StringTable.aqn(503626736) + HttpUtility.UrlEncode(projectName);
        // Concatenating a bool appends the text True.
        urlProjet = urlProjet + StringTable.aqn(503626718) + true;
        var httpWebRequest = (HttpWebRequest)WebRequest.Create(urlProjet);
        // The login reaches the project server as a cookie, with an empty attribute value.
        AddCookies(httpWebRequest, login, projectName, String.Empty);
        WebResponse webResponse;
        try
        {
            webResponse = httpWebRequest.GetResponse();
        }
        catch (WebException ex)
        {
            LogAccess(journal, login, projectName, String.Empty, String.Empty, false, ReportStatus.ServerInaccessible);
            return ex.Message;
        }
        String reponse;
        try
        {
            reponse = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
            // A missing project is detected by a marker text in the response body, not by an
            // exception.
            if (reponse.Contains(StringTable.aqn(503626661)))
            {
                LogAccess(journal, login, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectProject);
                return String.Format(MyGlobal.Traduction.rs_ProjetIntrouvable, projectName);
            }
            LogAccess(journal, login, projectName, String.Empty, String.Empty, true, ReportStatus.Successful);
            return String.Empty;
        }
        finally
        {
            if (webResponse != null)
                ((IDisposable)webResponse).Dispose();
        }
    }

    /// <summary>
    /// Shared gate for the report methods: it resolves guid to a login, then checks the license
    /// through Verrou in a fixed order, first a finished evaluation, then, for a local license
    /// only, no remaining remote days and offline use past its limit. Each refusal is logged with
    /// its own status and returned as a failed result carrying the translated message; success
    /// carries the journal connection and the login for later logging.
    /// </summary>
    private static RetourAvecErreur<Tuple<ComWebDatabase, String>> Authenticate(String guid, String projectName, String reportName, String userAttributes)
    {
        ComWebDatabase journal = ConnectionFactory.OpenJournal(GetDatabasePath());
        ComWebDatabase website = ConnectionFactory.Open(GetDatabasePath());
        String login;
        try
        {
            login = website.GetLoginForGuid(guid, out String message);
            if (String.IsNullOrEmpty(login))
            {
                LogAccess(journal, String.Empty, projectName, reportName, userAttributes, false, ReportStatus.IncorrectGuidLogin);
                if (String.IsNullOrEmpty(message))
                {
                    return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(MyGlobal.Traduction.rs_GuidLoginIncorrect);
                }
                return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(message);
            }
        }
        catch (Exception)
        {
            LogAccess(journal, String.Empty, projectName, reportName, userAttributes, false, ReportStatus.DatabaseInaccessible);
            return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(MyGlobal.Traduction.rs_BaseComWebInaccessible);
        }

        var verrou = new Verrou(EnumProduitCenter.AccesFlottant);
        verrou.CheckLicense();
        if (verrou.GetSerialisationState() == EnumEtatSerialisation.EvaluationTermine)
        {
            LogAccess(journal, login, projectName, reportName, userAttributes, false, ReportStatus.EvaluationTermined);
            return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(MyGlobal.Traduction.rs_EvaluationTerminated);
        }
        if (verrou.IsLocalLicense())
        {
            if (verrou.HasNoRemoteDaysLeft())
            {
                LogAccess(journal, login, projectName, reportName, userAttributes, false, ReportStatus.LocatifTermined);
                return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(MyGlobal.Traduction.rs_LocatifTermined);
            }
            // The offline limit is checked only while IsOffline is true.
            if (verrou.IsOffline() && verrou.HasExceededOfflineLimit())
            {
                LogAccess(journal, login, projectName, reportName, userAttributes, false, ReportStatus.LocatifOfflineDepassed);
                return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(MyGlobal.Traduction.rs_LocatifOfflineDepassed);
            }
        }

        return new RetourAvecErreur<Tuple<ComWebDatabase, String>>(Tuple.Create(journal, login), true, null);
    }

    /// <summary>
    /// Returns the report page HTML fetched from the project server with cookies for the
    /// authenticated login and userAttributes, or error text if authentication or the request
    /// fails. The request URL joins the server URL, the encoded project and report names and a
    /// flag. The body is rewritten to insert the server URL after certain markers and, when a
    /// public URL is configured, to swap the server URL for it.
    /// </summary>
    internal static String FetchReportHtml(String guid, String projectName, String reportName, String userAttributes)
    {
        RetourAvecErreur<Tuple<ComWebDatabase, String>> retourAvecErreur = Authenticate(guid, projectName, reportName, userAttributes);
        if (!retourAvecErreur.IsOperationReussie)
        {
            return retourAvecErreur.MessageErreur;
        }
        ComWebDatabase journal = retourAvecErreur.Retour.Item1;
        String login = retourAvecErreur.Retour.Item2;
        String url = null;
        RetourAvecErreur<String> resultServerUrl = GetServerUrl(projectName);
        if (resultServerUrl.IsOperationReussie)
        {
            url = resultServerUrl.Retour;
        }
        if (String.IsNullOrEmpty(url))
        {
            url = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
        }
        String urlProjet = url + StringTable.aqn(503626736) + HttpUtility.UrlEncode(projectName);
        urlProjet = urlProjet + StringTable.aqn(503626633) + HttpUtility.UrlEncode(reportName);
        urlProjet = urlProjet + StringTable.aqn(503626651) + true;
        var httpWebRequest = (HttpWebRequest)WebRequest.Create(urlProjet);
        AddCookies(httpWebRequest, login, projectName, userAttributes);
        // A failed lookup leaves this empty, which turns off the final URL swap.
        String urlPublique = String.Empty;
        RetourAvecErreur<String> resultPublicUrl = GetPublicUrl(projectName);
        if (resultPublicUrl.IsOperationReussie)
        {
            urlPublique = resultPublicUrl.Retour;
        }

        String reponse;
        try
        {
            using (WebResponse webResponse = httpWebRequest.GetResponse())
            {
                reponse = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
                // Each of these first seven Replace calls is reversed by one of the last seven,
                // which map the same values back.
                reponse = reponse.Replace(StringTable.aqn(503626338), StringTable.aqn(503626352));
                reponse = reponse.Replace(StringTable.aqn(503626316), StringTable.aqn(503626332));
                reponse = reponse.Replace(StringTable.aqn(503626284), StringTable.aqn(503626300));
                reponse = reponse.Replace(StringTable.aqn(503626252), StringTable.aqn(503626269));
                reponse = reponse.Replace(StringTable.aqn(503626478), StringTable.aqn(503626495));
                reponse = reponse.Replace(StringTable.aqn(503626432), StringTable.aqn(503626451));
                reponse = reponse.Replace(StringTable.aqn(503626406), StringTable.aqn(503626377));
                // These four swaps are kept; their results are the markers after which the next
                // four lines insert the server URL and a fixed suffix.
                reponse = reponse.Replace(StringTable.aqn(503626396), StringTable.aqn(503626089));
                reponse = reponse.Replace(StringTable.aqn(503626085), StringTable.aqn(503626098));
                reponse = reponse.Replace(StringTable.aqn(503626062), StringTable.aqn(503626076));
                reponse = reponse.Replace(StringTable.aqn(503626025), StringTable.aqn(503626023));
                reponse = reponse.Replace(StringTable.aqn(503626089), StringTable.aqn(503626089) + url + StringTable.aqn(503626036));
                reponse = reponse.Replace(StringTable.aqn(503626098), StringTable.aqn(503626098) + url + StringTable.aqn(503626036));
                reponse = reponse.Replace(StringTable.aqn(503626076), StringTable.aqn(503626076) + url + StringTable.aqn(503626036));
                reponse = reponse.Replace(StringTable.aqn(503626023), StringTable.aqn(503626023) + url + StringTable.aqn(503626036));
                reponse = reponse.Replace(StringTable.aqn(503626332), StringTable.aqn(503626316));
                reponse = reponse.Replace(StringTable.aqn(503626300), StringTable.aqn(503626284));
                reponse = reponse.Replace(StringTable.aqn(503626269), StringTable.aqn(503626252));
                reponse = reponse.Replace(StringTable.aqn(503626495), StringTable.aqn(503626478));
                reponse = reponse.Replace(StringTable.aqn(503626451), StringTable.aqn(503626432));
                reponse = reponse.Replace(StringTable.aqn(503626377), StringTable.aqn(503626406));
                reponse = reponse.Replace(StringTable.aqn(503626352), StringTable.aqn(503626338));
                if (!String.IsNullOrEmpty(urlPublique))
                {
                    // Every occurrence of the server URL, including those just inserted, becomes
                    // the public URL.
                    reponse = reponse.Replace(url, urlPublique);
                }
            }
        }
        catch (WebException ex)
        {
            // For an HTTP error status, the status code and the error body are returned. If
            // ex.Response is null, reading StatusCode throws, and the fallback joins the exception
            // status, its message and the inner message, or else the secondary error's message.
            try
            {
                using (WebResponse webResponse = ex.Response)
                {
                    var httpWebResponse = (HttpWebResponse)webResponse;
                    String statut = StringTable.aqn(503625996) + httpWebResponse.StatusCode;
                    using (Stream responseStream = webResponse.GetResponseStream())
                    using (var streamReader = new StreamReader(responseStream))
                        return statut + StringTable.aqn(503626003) + streamReader.ReadToEnd();
                }
            }
            catch (Exception exReponse)
            {
                return StringTable.aqn(503622705) + ex.Status + StringTable.aqn(503622665) + ex.Message + StringTable.aqn(503626223) + (ex.InnerException?.Message ?? exReponse.Message);
            }
        }
        catch (Exception e)
        {
            return e.Message + StringTable.aqn(503626003) + urlProjet + StringTable.aqn(503626003) + e.StackTrace;
        }
        // Success is logged only after the body has been read and rewritten; the final text then
        // goes through RegexHelper.RetirerBaliseViewState.
        LogAccess(journal, login, projectName, reportName, userAttributes, true, ReportStatus.Successful);
        return RegexHelper.RetirerBaliseViewState(reponse);
    }

    /// <summary>
    /// Builds the report XML locally instead of over HTTP. After Authenticate it sets static
    /// members of mrEditeur, mrProjet and mrCommun, loads the configured projects, checks that a
    /// file under the project's system path can be opened, applies userAttributes for login, and
    /// renders the named publishable classeur with GenerateurXML.
    /// </summary>
    internal static String GenerateReportXml(String guid, String projectName, String reportName, String userAttributes)
    {
        RetourAvecErreur<Tuple<ComWebDatabase, String>> retourAvecErreur = Authenticate(guid, projectName, reportName, userAttributes);
        if (!retourAvecErreur.IsOperationReussie)
        {
            return retourAvecErreur.MessageErreur;
        }
        ComWebDatabase journal = retourAvecErreur.Retour.Item1;
        String login = retourAvecErreur.Retour.Item2;
        // These are static members, so the values apply to the whole process, not just to this
        // request.
        mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(MyGlobal.MyEditeur.Editeur.Nom);
        mrProjet.Units.mrProjet.QuelProduit = mrConstante.TProduitType.TProduitType_CenterReportDotNet;
        mrCommun.Units.mrCommun.mrCommun_CheminJournal = HttpContext.Current.Server.MapPath(StringTable.aqn(503619992)) + StringTable.aqn(503619984);
        var list = new List<Projet>();
        var parametrage = new Parametrage(true);
        list.AddRange(parametrage.Projets);
        Projet projet = list.FirstOrDefault(obj => obj.Nom == projectName);
        if (projet == null)
        {
            LogAccess(journal, login, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectProject);
            // Errors in this method are placed into one StringTable format string, unlike the
            // plain messages of the other methods.
            return String.Format(StringTable.aqn(503626234), String.Format(MyGlobal.Traduction.rs_ProjetIntrouvable, projectName));
        }

        var myProjet = new MyProjet(projectName, projet.MySystem, StringTable.aqn(503626179));
        try
        {
            // The file is opened and closed at once only as a probe; any failure is reported as an
            // inaccessible system.
            using (File.OpenRead(myProjet.GetSystemPath() + StringTable.aqn(503619661)))
            {
            }
        }
        catch
        {
            LogAccess(journal, login, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectProject);
            return String.Format(StringTable.aqn(503626234), MyGlobal.Traduction.rs_MySystemInaccessible);
        }
        myProjet.LoadUserList(true);
        myProjet.RefreshUser(false);
        myProjet.ApplyUserAttributes(userAttributes, login);
        // Only classeurs returned as publishable can be served; any other name gets the fixed
        // message.
        MyClasseur myClasseur = myProjet.GetPublishableClasseurs(false).FirstOrDefault(obj => obj.Name == reportName);
        if (myClasseur == null)
        {
            return String.Format(StringTable.aqn(503626234), StringTable.aqn(503626207));
        }
        myClasseur.Load(myProjet.FindReporting(reportName));
        String xml = GenerateurXML.GenererXML(myClasseur);
        LogAccess(journal, login, projectName, reportName, userAttributes, true, ReportStatus.Successful);
        return xml;
    }

    /// <summary>
    /// Replaces any existing cookie container with four cookies bound to the request host: a fixed
    /// value, the project, the login and the user attributes, each URL-encoded.
    /// </summary>
    private static void AddCookies(HttpWebRequest request, String login, String projectName, String userAttributes)
    {
        request.CookieContainer = new CookieContainer();
        String host = request.RequestUri.Host;
        var cookie = new Cookie(StringTable.aqn(503626163), HttpUtility.UrlEncode(StringTable.aqn(503626137))) { Domain = host };
        request.CookieContainer.Add(cookie);
        var cookieProjet = new Cookie(StringTable.aqn(503626132), HttpUtility.UrlEncode(projectName)) { Domain = host };
        request.CookieContainer.Add(cookieProjet);
        var cookieLogin = new Cookie(StringTable.aqn(503625848), HttpUtility.UrlEncode(login)) { Domain = host };
        request.CookieContainer.Add(cookieLogin);
        var cookieAttributs = new Cookie(StringTable.aqn(503625803), HttpUtility.UrlEncode(userAttributes)) { Domain = host };
        request.CookieContainer.Add(cookieAttributs);
    }

    /// <summary>
    /// Writes one journal record. The thread's UI culture is switched to a fixed culture while the
    /// translated message is chosen, so journal texts do not depend on the request's culture, and
    /// the finally block restores the caller's culture even if SaveRecord throws. Successful,
    /// ServerInaccessible and any other unmatched status store an empty text.
    /// </summary>
    private static void LogAccess(ComWebDatabase journal, String login, String projectName, String reportName, String userAttributes, Boolean success, ReportStatus status)
    {
        CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(StringTable.aqn(503625809));
        try
        {
            String text;
            switch (status)
            {
                case ReportStatus.DatabaseInaccessible:
                    text = MyGlobal.Traduction.rs_BaseComWebInaccessible;
                    break;
                case ReportStatus.EvaluationTermined:
                    text = MyGlobal.Traduction.rs_EvaluationTerminated;
                    break;
                case ReportStatus.IncorrectGuidLogin:
                    text = MyGlobal.Traduction.rs_GuidLoginIncorrect;
                    break;
                case ReportStatus.IncorrectProject:
                    text = String.Format(MyGlobal.Traduction.rs_ProjetIntrouvable, projectName);
                    break;
                case ReportStatus.LocatifTermined:
                    text = MyGlobal.Traduction.rs_LocatifTermined;
                    break;
                case ReportStatus.LocatifOfflineDepassed:
                    text = MyGlobal.Traduction.rs_LocatifOfflineDepassed;
                    break;
                default:
                    text = String.Empty;
                    break;
            }
            journal.SaveRecord(login, projectName, reportName, userAttributes, success, text);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = currentUICulture;
        }
    }

    /// <summary>
    /// Reads the public URL; a database error is logged and returns a failed result with an empty
    /// value, which FetchReportHtml treats as having no public URL.
    /// </summary>
    private static RetourAvecErreur<String> GetPublicUrl(String projectName)
    {
        ComWebDatabase journal = ConnectionFactory.OpenJournal(GetDatabasePath());
        ComWebDatabase website = ConnectionFactory.Open(GetDatabasePath());
        try
        {
            return new RetourAvecErreur<String>(website.GetPublicUrl(), true, null);
        }
        catch (Exception)
        {
            LogAccess(journal, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.DatabaseInaccessible);
            return new RetourAvecErreur<String>(String.Empty, false, ReportStatus.DatabaseInaccessible.ToString());
        }
    }

    /// <summary>
    /// Same pattern as GetPublicUrl for the server URL; a failed or empty result makes callers fall
    /// back to the current request's authority.
    /// </summary>
    private static RetourAvecErreur<String> GetServerUrl(String projectName)
    {
        ComWebDatabase journal = ConnectionFactory.OpenJournal(GetDatabasePath());
        ComWebDatabase website = ConnectionFactory.Open(GetDatabasePath());
        try
        {
            return new RetourAvecErreur<String>(website.GetServerUrl(), true, null);
        }
        catch (Exception)
        {
            LogAccess(journal, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.DatabaseInaccessible);
            return new RetourAvecErreur<String>(String.Empty, false, ReportStatus.DatabaseInaccessible.ToString());
        }
    }

    /// <summary>
    /// Maps an application-relative folder to a disk path and appends a fixed StringTable suffix;
    /// it reads HttpContext.Current, so it only works during a request.
    /// </summary>
    private static String GetDatabasePath()
    {
        return HttpContext.Current.Server.MapPath(StringTable.aqn(503619992)) + StringTable.aqn(503626720);
    }
    #endregion

    #region enum
    /// <summary>
    /// Journal outcome codes passed to LogAccess, which turns them into message texts.
    /// </summary>
    private enum ReportStatus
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
    #endregion
}
