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
    internal static String ResolveProjectId(String guid, String projectName, out Boolean hasError, out String errorMessage)
    {
        WebServiceProxy text = ConnectionFactory.bdr(HttpContext.Current.Server.MapPath(StringTable.aqn(503619992)) + StringTable.aqn(503626720));
        if (!text.CanConnect(out errorMessage))
        {
            hasError = true;
            return String.Empty;
        }

        if (!text.CheckGuid(guid, out errorMessage))
        {
            hasError = true;
            return String.Empty;
        }

        return text.GetOrCreateGuid(projectName, out hasError, out errorMessage);
    }

    internal static String LoginWithGuid(String guid, String projectName)
    {
        WebServiceProxy text = ConnectionFactory.bds(GetDatabasePath());
        WebServiceProxy proxy = ConnectionFactory.bdr(GetDatabasePath());
        String text2;
        try
        {
            text2 = proxy.GetGuidForLogin(guid, out String text3);
            if (String.IsNullOrEmpty(text2))
            {
                LogAccess(text, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectGuidLogin);
                if (String.IsNullOrEmpty(text3))
                {
                    return MyGlobal.Traduction.rs_GuidLoginIncorrect;
                }
                return text3;
            }
        }
        catch (Exception)
        {
            LogAccess(text, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.DatabaseInaccessible);
            return MyGlobal.Traduction.rs_BaseComWebInaccessible;
        }
        String text4 = null;
        RetourAvecErreur<String> retourAvecErreur = GetServerUrl(projectName);
        if (retourAvecErreur.IsOperationReussie)
        {
            text4 = retourAvecErreur.Retour;
        }
        if (String.IsNullOrEmpty(text4))
        {
            text4 = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
        }
        String text5 = text4 + StringTable.aqn(503626736) + HttpUtility.UrlEncode(projectName);
        text5 = text5 + StringTable.aqn(503626718) + true;
        var httpWebRequest = (HttpWebRequest)WebRequest.Create(text5);
        AddCookies(httpWebRequest, text2, projectName, String.Empty);
        WebResponse webResponse;
        try
        {
            webResponse = httpWebRequest.GetResponse();
        }
        catch (WebException ex)
        {
            LogAccess(text, text2, projectName, String.Empty, String.Empty, false, ReportStatus.ServerInaccessible);
            return ex.Message;
        }
        String paramName;
        try
        {
            paramName = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
            if (paramName.Contains(StringTable.aqn(503626661)))
            {
                LogAccess(text, text2, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectProject);
                return String.Format(MyGlobal.Traduction.rs_ProjetIntrouvable, projectName);
            }
            LogAccess(text, text2, projectName, String.Empty, String.Empty, true, ReportStatus.Successful);
            return String.Empty;
        }
        finally
        {
            if (webResponse != null)
                ((IDisposable)webResponse).Dispose();
        }
    }

    private static RetourAvecErreur<Tuple<WebServiceProxy, String>> Authenticate(String guid, String projectName, String reportName, String userAttributes)
    {
        WebServiceProxy text = ConnectionFactory.bds(GetDatabasePath());
        WebServiceProxy proxy = ConnectionFactory.bdr(GetDatabasePath());
        String text2;
        try
        {
            text2 = proxy.GetGuidForLogin(guid, out String text3);
            if (String.IsNullOrEmpty(text2))
            {
                LogAccess(text, String.Empty, projectName, reportName, userAttributes, false, ReportStatus.IncorrectGuidLogin);
                if (String.IsNullOrEmpty(text3))
                {
                    return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(MyGlobal.Traduction.rs_GuidLoginIncorrect);
                }
                return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(text3);
            }
        }
        catch (Exception)
        {
            LogAccess(text, String.Empty, projectName, reportName, userAttributes, false, ReportStatus.DatabaseInaccessible);
            return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(MyGlobal.Traduction.rs_BaseComWebInaccessible);
        }

        var verrou = new Verrou(EnumProduitCenter.AccesFlottant);
        verrou.CheckLicense();
        if (verrou.GetSerialisationState() == EnumEtatSerialisation.EvaluationTermine)
        {
            LogAccess(text, text2, projectName, reportName, userAttributes, false, ReportStatus.EvaluationTermined);
            return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(MyGlobal.Traduction.rs_EvaluationTerminated);
        }
        if (verrou.IsLocalLicense())
        {
            if (verrou.HasNoRemoteDaysLeft())
            {
                LogAccess(text, text2, projectName, reportName, userAttributes, false, ReportStatus.LocatifTermined);
                return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(MyGlobal.Traduction.rs_LocatifTermined);
            }
            if (verrou.IsOffline() && verrou.HasExceededOfflineLimit())
            {
                LogAccess(text, text2, projectName, reportName, userAttributes, false, ReportStatus.LocatifOfflineDepassed);
                return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(MyGlobal.Traduction.rs_LocatifOfflineDepassed);
            }
        }

        return new RetourAvecErreur<Tuple<WebServiceProxy, String>>(Tuple.Create(text, text2), true, null);
    }

    internal static String FetchReportHtml(String guid, String projectName, String reportName, String userAttributes)
    {
        RetourAvecErreur<Tuple<WebServiceProxy, String>> retourAvecErreur = Authenticate(guid, projectName, reportName, userAttributes);
        if (!retourAvecErreur.IsOperationReussie)
        {
            return retourAvecErreur.MessageErreur;
        }
        WebServiceProxy item = retourAvecErreur.Retour.Item1;
        String item2 = retourAvecErreur.Retour.Item2;
        String text = null;
        RetourAvecErreur<String> retourAvecErreur2 = GetServerUrl(projectName);
        if (retourAvecErreur2.IsOperationReussie)
        {
            text = retourAvecErreur2.Retour;
        }
        if (String.IsNullOrEmpty(text))
        {
            text = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
        }
        String text2 = text + StringTable.aqn(503626736) + HttpUtility.UrlEncode(projectName);
        text2 = text2 + StringTable.aqn(503626633) + HttpUtility.UrlEncode(reportName);
        text2 = text2 + StringTable.aqn(503626651) + true;
        var httpWebRequest = (HttpWebRequest)WebRequest.Create(text2);
        AddCookies(httpWebRequest, item2, projectName, userAttributes);
        String text3 = String.Empty;
        RetourAvecErreur<String> retourAvecErreur3 = GetPublicUrl(projectName);
        if (retourAvecErreur3.IsOperationReussie)
        {
            text3 = retourAvecErreur3.Retour;
        }

        String paramName;
        try
        {
            using (WebResponse webResponse = httpWebRequest.GetResponse())
            {
                paramName = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
                paramName = paramName.Replace(StringTable.aqn(503626338), StringTable.aqn(503626352));
                paramName = paramName.Replace(StringTable.aqn(503626316), StringTable.aqn(503626332));
                paramName = paramName.Replace(StringTable.aqn(503626284), StringTable.aqn(503626300));
                paramName = paramName.Replace(StringTable.aqn(503626252), StringTable.aqn(503626269));
                paramName = paramName.Replace(StringTable.aqn(503626478), StringTable.aqn(503626495));
                paramName = paramName.Replace(StringTable.aqn(503626432), StringTable.aqn(503626451));
                paramName = paramName.Replace(StringTable.aqn(503626406), StringTable.aqn(503626377));
                paramName = paramName.Replace(StringTable.aqn(503626396), StringTable.aqn(503626089));
                paramName = paramName.Replace(StringTable.aqn(503626085), StringTable.aqn(503626098));
                paramName = paramName.Replace(StringTable.aqn(503626062), StringTable.aqn(503626076));
                paramName = paramName.Replace(StringTable.aqn(503626025), StringTable.aqn(503626023));
                paramName = paramName.Replace(StringTable.aqn(503626089), StringTable.aqn(503626089) + text + StringTable.aqn(503626036));
                paramName = paramName.Replace(StringTable.aqn(503626098), StringTable.aqn(503626098) + text + StringTable.aqn(503626036));
                paramName = paramName.Replace(StringTable.aqn(503626076), StringTable.aqn(503626076) + text + StringTable.aqn(503626036));
                paramName = paramName.Replace(StringTable.aqn(503626023), StringTable.aqn(503626023) + text + StringTable.aqn(503626036));
                paramName = paramName.Replace(StringTable.aqn(503626332), StringTable.aqn(503626316));
                paramName = paramName.Replace(StringTable.aqn(503626300), StringTable.aqn(503626284));
                paramName = paramName.Replace(StringTable.aqn(503626269), StringTable.aqn(503626252));
                paramName = paramName.Replace(StringTable.aqn(503626495), StringTable.aqn(503626478));
                paramName = paramName.Replace(StringTable.aqn(503626451), StringTable.aqn(503626432));
                paramName = paramName.Replace(StringTable.aqn(503626377), StringTable.aqn(503626406));
                paramName = paramName.Replace(StringTable.aqn(503626352), StringTable.aqn(503626338));
                if (!String.IsNullOrEmpty(text3))
                {
                    paramName = paramName.Replace(text, text3);
                }
            }
        }
        catch (WebException ex)
        {
            try
            {
                using (WebResponse webResponse = ex.Response)
                {
                    var httpWebResponse = (HttpWebResponse)webResponse;
                    String paramName2 = StringTable.aqn(503625996) + httpWebResponse.StatusCode;
                    using (Stream responseStream = webResponse.GetResponseStream())
                    using (var streamReader = new StreamReader(responseStream))
                        return paramName2 + StringTable.aqn(503626003) + streamReader.ReadToEnd();
                }
            }
            catch (Exception ex3)
            {
                return StringTable.aqn(503622705) + ex.Status + StringTable.aqn(503622665) + ex.Message + StringTable.aqn(503626223) + (ex.InnerException?.Message ?? ex3.Message);
            }
        }
        catch (Exception ex2)
        {
            return ex2.Message + StringTable.aqn(503626003) + text2 + StringTable.aqn(503626003) + ex2.StackTrace;
        }
        LogAccess(item, item2, projectName, reportName, userAttributes, true, ReportStatus.Successful);
        paramName = RegexHelper.RetirerBaliseViewState(paramName);
        return paramName;
    }

    internal static String GenerateReportXml(String guid, String projectName, String reportName, String userAttributes)
    {
        RetourAvecErreur<Tuple<WebServiceProxy, String>> retourAvecErreur = Authenticate(guid, projectName, reportName, userAttributes);
        if (!retourAvecErreur.IsOperationReussie)
        {
            return retourAvecErreur.MessageErreur;
        }
        WebServiceProxy item = retourAvecErreur.Retour.Item1;
        String item2 = retourAvecErreur.Retour.Item2;
        mrEditeur.Units.mrEditeur.InitialiserQuelEditeur(MyGlobal.MyEditeur.Editeur.Nom);
        mrProjet.Units.mrProjet.QuelProduit = mrConstante.TProduitType.TProduitType_CenterReportDotNet;
        mrCommun.Units.mrCommun.mrCommun_CheminJournal = HttpContext.Current.Server.MapPath(StringTable.aqn(503619992)) + StringTable.aqn(503619984);
        var list = new List<Projet>();
        var parametrage = new Parametrage(true);
        list.AddRange(parametrage.Projets);
        Projet projet = list.FirstOrDefault(obj => obj.Nom == projectName);
        if (projet == null)
        {
            LogAccess(item, item2, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectProject);
            return String.Format(StringTable.aqn(503626234), String.Format(MyGlobal.Traduction.rs_ProjetIntrouvable, projectName));
        }

        var myProjet = new MyProjet(projectName, projet.MySystem, StringTable.aqn(503626179));
        try
        {
            using (File.OpenRead(myProjet.GetSystemPath() + StringTable.aqn(503619661)))
            {
            }
        }
        catch
        {
            LogAccess(item, item2, projectName, String.Empty, String.Empty, false, ReportStatus.IncorrectProject);
            return String.Format(StringTable.aqn(503626234), MyGlobal.Traduction.rs_MySystemInaccessible);
        }
        myProjet.LoadUserList(true);
        myProjet.RefreshUser(false);
        myProjet.ApplyUserAttributes(userAttributes, item2);
        MyClasseur myClasseur = myProjet.GetPublishableClasseurs(false).FirstOrDefault(obj => obj.Name == reportName);
        if (myClasseur == null)
        {
            return String.Format(StringTable.aqn(503626234), StringTable.aqn(503626207));
        }
        myClasseur.Load(myProjet.FindReporting(reportName));
        String text = GenerateurXML.GenererXML(myClasseur);
        LogAccess(item, item2, projectName, reportName, userAttributes, true, ReportStatus.Successful);
        return text;
    }

    private static void AddCookies(HttpWebRequest request, String login, String projectName, String userAttributes)
    {
        request.CookieContainer = new CookieContainer();
        String host = request.RequestUri.Host;
        var cookie = new Cookie(StringTable.aqn(503626163), HttpUtility.UrlEncode(StringTable.aqn(503626137))) { Domain = host };
        request.CookieContainer.Add(cookie);
        var cookie5 = new Cookie(StringTable.aqn(503626132), HttpUtility.UrlEncode(projectName)) { Domain = host };
        request.CookieContainer.Add(cookie5);
        var cookie7 = new Cookie(StringTable.aqn(503625848), HttpUtility.UrlEncode(login)) { Domain = host };
        request.CookieContainer.Add(cookie7);
        var cookie8 = new Cookie(StringTable.aqn(503625803), HttpUtility.UrlEncode(userAttributes)) { Domain = host };
        request.CookieContainer.Add(cookie8);
    }

    private static void LogAccess(WebServiceProxy proxy, String login, String projectName, String reportName, String userAttributes, Boolean success, ReportStatus status)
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
            proxy.SaveRecord(login, projectName, reportName, userAttributes, success, text);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = currentUICulture;
        }
    }

    private static RetourAvecErreur<String> GetPublicUrl(String projectName)
    {
        WebServiceProxy text = ConnectionFactory.bds(GetDatabasePath());
        WebServiceProxy item = ConnectionFactory.bdr(GetDatabasePath());
        try
        {
            return new RetourAvecErreur<String>(item.GetSecondaryKey(), true, null);
        }
        catch (Exception)
        {
            LogAccess(text, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.DatabaseInaccessible);
            return new RetourAvecErreur<String>(String.Empty, false, ReportStatus.DatabaseInaccessible.ToString());
        }
    }

    private static RetourAvecErreur<String> GetServerUrl(String projectName)
    {
        WebServiceProxy text = ConnectionFactory.bds(GetDatabasePath());
        WebServiceProxy item = ConnectionFactory.bdr(GetDatabasePath());
        try
        {
            return new RetourAvecErreur<String>(item.GetPrimaryKey(), true, null);
        }
        catch (Exception)
        {
            LogAccess(text, String.Empty, projectName, String.Empty, String.Empty, false, ReportStatus.DatabaseInaccessible);
            return new RetourAvecErreur<String>(String.Empty, false, ReportStatus.DatabaseInaccessible.ToString());
        }
    }

    private static String GetDatabasePath()
    {
        return HttpContext.Current.Server.MapPath(StringTable.aqn(503619992)) + StringTable.aqn(503626720);
    }
    #endregion

    #region enum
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
