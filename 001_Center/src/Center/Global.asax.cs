/*
 * Writes activity-log entries on application and session lifecycle events, registers the Web API
 * configuration and sets TLS 1.2 for outgoing connections at start. On an unhandled error it
 * builds a text of the exception chain, caches the exception under a new GUID and logs it. Unless
 * custom errors are off, or RemoteOnly for a local request, it then clears the error and redirects
 * to the configured error page with that GUID. At session end it logs the project id held in
 * session and calls SessionManager.GarderCookie, then forces garbage collection.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

using MyGlobal;

using Center.Classes;
using Center.Classes.MyReportDotNet;
using Center.Classes.Serialisation.MyEnum;
using Center.Classes.Serialisation.Classe;
using System.Web.Http;

namespace Center
{
	public class Global : System.Web.HttpApplication
	{

		protected void Application_Start(object sender, EventArgs e)
		{
			ActivityLog.Write("Application_Start", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
			GlobalConfiguration.Configure(WebApiConfig.Register);
			// Sets the process-wide ServicePointManager default, so outgoing connections opened
			// after start negotiate TLS 1.2 only.
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
		}

		protected void Session_Start(object sender, EventArgs e)
		{
			ActivityLog.Write("Session_Start", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
		}

		protected void Application_Error(Object sender, EventArgs e)
		{
			ActivityLog.Write("Application_Error", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
			// The config text is formatted twice: here {0} becomes a newline, and a doubled {{0}}
			// would survive as {0} for the later Format call that inserts errorInfo.
			string Msg = string.Format(BisRefCenter.CReference.GetValueWebConfig("SEND_MAIL_PROBLEM_OBJECT_BODY"),
				  Environment.NewLine);
			var lastErrorWrapper = Context.Server.GetLastError();
			string Guid = "";
			string errorInfo = "";
			if (lastErrorWrapper != null)
			{
				// The same GUID is appended to the redirect URL below; it stays empty when there
				// is no exception.
				Guid = System.Guid.NewGuid().ToString();
				System.Web.HttpContext.Current.Cache[Guid] = lastErrorWrapper;
				errorInfo = string.Format("Message : {0}{1}StackTrace : {2}{1}", lastErrorWrapper.Message,
																		Environment.NewLine,
																		lastErrorWrapper.StackTrace);
				var innerException = lastErrorWrapper.InnerException;
				// Numbers inner exceptions from 1, so two nested ones add "InnerException 1 :
				// Source Message StackTrace", then "InnerException 2 : ...".
				int i=1;
				while(innerException != null)
				{
					errorInfo += string.Format("{0}InnerException {3} : {1} {2} {4}", 
					                           Environment.NewLine, 
					                           innerException.Source,
											   innerException.Message,
					                           i++,
											   innerException.StackTrace);
				   	innerException = innerException.InnerException;
				}
			}
			else{
			   	errorInfo = "[DoNotSend]";
			}
			var customErrorsSection = (System.Web.Configuration.CustomErrorsSection)System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(System.Web.HttpContext.Current.Request.ApplicationPath)
				.GetSection("system.web/customErrors");

			ActivityLog.Write(string.Format(Msg, errorInfo), "", "", "", "", true, "");
			// Returning before ClearError leaves ASP.NET to show its own error page, as in Off
			// mode or RemoteOnly on a local request.
			if( customErrorsSection.Mode == System.Web.Configuration.CustomErrorsMode.Off ||
				(customErrorsSection.Mode == System.Web.Configuration.CustomErrorsMode.RemoteOnly && Request.IsLocal))
				return;
			
			string defaultURL = string.IsNullOrEmpty(customErrorsSection.DefaultRedirect) ?
				"defaultError.aspx" : customErrorsSection.DefaultRedirect;
			
			Context.Server.ClearError();
			
			// The redirect is skipped when the error URL text contains the current path; for
			// example "~/Errors/Oops.aspx" contains "/Errors/Oops.aspx", so an error there is not
			// redirected again.
			if(!defaultURL.Contains(System.Web.HttpContext.Current.Request.Url.AbsolutePath)){
			   	Response.Redirect(defaultURL + "?ticket=" + Guid, true);
			}
		}

		protected void Application_PostAuthorizeRequest()
		{
		}

		protected void Session_End(object sender, EventArgs e)
		{
			ActivityLog.Write("Session_End", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
			if (Session[SessionManager.IDPROJET_COOKIE] != null)
			{
				var idProjet = (String)Session[SessionManager.IDPROJET_COOKIE];
				// There is no request at session end, so the log call gets a null request.
				ActivityLog.Write((HttpRequest)null, Session.SessionID, idProjet, "Session", "FIN", string.Empty, string.Empty, string.Empty);
				SessionManager.GarderCookie(null, idProjet, false);
			}

			// Déclenchement de la récupération de la mémoire.
			GC.Collect();
			// The second collect and wait reclaim objects whose finalizers ran in the first pass.
			GC.WaitForPendingFinalizers();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		protected void Application_End(object sender, EventArgs e)
		{
			ActivityLog.Write("Application_End", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);

			// Déclenchement de la récupération de la mémoire.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
