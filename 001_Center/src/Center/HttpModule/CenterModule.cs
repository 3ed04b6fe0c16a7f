/*
 * Runs before each page handler that has session state and enforces the CenterSecurityAttribute
 * admin mark or the admin-folder path rule. It then applies the session culture to the thread and
 * to the ULangue component. For an authenticated non-anonymous user with no project in session, it
 * checks the floating and named license locks. It then loads the project from the auth cookie when
 * no project or product key appears in the request or referrer. On a failed check it calls
 * SessionManager.GarderCookie with true, which the new-session check at the end also does.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;

using MyGlobal;

using Center.Classes;
using Center.Classes.MyReportDotNet;
using Center.Classes.Serialisation.Classe;
using Center.Classes.Serialisation.MyEnum;

namespace Center.HttpModule
{
	/// <summary>CenterModule est l'implémentation de IHttpModule.</summary>
	public sealed class CenterModule : IHttpModule
	{
		public CenterModule() {}

		public void Dispose() {}

		/// <summary>Permet l'initialisation de la classe IHttpModule.</summary>
		public void Init(HttpApplication context)
		{
			// PreRequestHandlerExecute fires after session state is acquired, so context.Session
			// is set here for handlers that request it.
			context.PreRequestHandlerExecute += app_PreRequestHandlerExecute;
		}

		/// <summary>Méthode qui permet de gérer les paramètres avant le traitement des pages.</summary>
		private void app_PreRequestHandlerExecute(object sender, EventArgs e)
		{
			var app = (HttpApplication)sender;
			var context = app.Context;
			// Requests without a handler or a session skip every check below.
			if (context.Handler == null || context.Session == null)
				return;

			// The condition reduces to "not authenticated, or not GlobalWeb.anonymousUser", so
			// only that named account bypasses the access checks.
			if ( !app.User.Identity.IsAuthenticated ||
			     (app.User.Identity.IsAuthenticated && GlobalWeb.anonymousUser != app.User.Identity.Name))
			{
				var controllerType = context.Handler.GetType();
				// inherit is true, so the attribute on a base page class also marks the handler.
				object[] Centerattributes = controllerType.GetCustomAttributes(typeof(CenterSecurityAttribute), true);
				// Paths containing /center/controls/ are treated as unmarked and go to the folder
				// check below.
				if (Centerattributes.Length > 0 && !context.Request.Url.AbsolutePath.ToLower().Contains("/center/controls/"))
				{
					if (Centerattributes.Length > 1)
					{
						throw new Exception(MyGlobal.Traduction.rs_ErrorCenterSecurityNumber);
					}
					var _centerSecurityAttribute = Centerattributes[0] as CenterSecurityAttribute;
					if (_centerSecurityAttribute != null)
						if (_centerSecurityAttribute.IsAdminHandler){
							context.Response.Redirect(UrlPath.HttpRacine + "/Login.aspx");
						}
				}
				else
				{
					// IsAdminHandler
					if (app.User.Identity.IsAuthenticated
					    && context.Request.Url.AbsolutePath.ToLower().Contains(UrlPath.HttpRacine + GlobalWeb.repZonePrivePur + "/administration/center/"))
					{
						context.Response.Redirect(UrlPath.HttpRacine + "/Login.aspx"); 
					}
				}
			}

			if (context.Session["CultureCourante"] != null)
			{
				var _Culture = (string)context.Session["CultureCourante"];
				// The session culture name drives both formatting and resources for this request
				// thread; an unknown name makes CultureInfo throw.
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(_Culture);
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Culture);
				//si des infos sur la culture sont en session et s'il y a eu un changement de culture ==> on met à jours les infos
				if (MyProjet.HasSession(context))
				{
					var _MyProjet = MyProjet.GetFromSession(context);
					// The project's culture format is reapplied only when its selected item
					// differs from the session culture.
					if (_MyProjet.GetSelectedItem() != _Culture)
						_MyProjet.ApplyCultureFormat();
				}
			}

			//Vérification du changement de langue côté ulangue
			var _LId = ("fr" == Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName) ? 1 : 2;
			// ULangue language id is 1 for French and 2 otherwise, so fr-CA gives 1 and en-US
			// gives 2; the shared instance is created once.
			if (null == ULangue.Units.ULangue.fLangue)
				ULangue.Units.ULangue.fLangue = new ULangue.TfLangue(null);
			if (_LId != ULangue.Units.ULangue.fLangue.siLang.ActiveLanguage)
				ULangue.Units.ULangue.fLangue.siLang.ActiveLanguage = _LId;

			var _Cookie = context.Request.Cookies.Get(SessionManager.AUTH_PRODUCT_COOKIE);
			var _Login = string.Empty;
			if (_Cookie != null){
				// The URL-decoded login from the auth cookie is used only in the log entries
				// below.
				_Login = HttpUtility.UrlDecode(_Cookie.Values.Get(SessionManager.USER_COOKIE));
			}
			
			// Runs only until a project is in session, so the license checks repeat on each
			// request before that.
			if (app.User.Identity.IsAuthenticated
			    && GlobalWeb.anonymousUser != app.User.Identity.Name
			    && !MyProjet.HasSession(context))
			{
				//On charge les parametres de connexion si l'utilisateur est authentifie et on 
				//ne charge le projet que s'il n'est pas deja charge en session
				var VerrouFlottant = new Verrou(EnumProduitCenter.AccesFlottant);
				var VerrouNomme = new Verrou(EnumProduitCenter.AccesNomme);
				VerrouFlottant.CheckLicense();
				VerrouNomme.CheckLicense();

				EnumEtatSerialisation _InfosProduit;
				// If either lock needs activation, the state is taken as Active and the
				// evaluation-ended branch is skipped; otherwise the floating lock's state decides.
				if (VerrouFlottant.NeedsActivation()
				    || VerrouNomme.NeedsActivation())
					_InfosProduit = EnumEtatSerialisation.Active;
				else
					_InfosProduit = VerrouFlottant.GetSerialisationState();

				//évaluation terminée
				if (EnumEtatSerialisation.EvaluationTermine == _InfosProduit)
				{
					// An ended evaluation stops the module here, so neither project loading nor
					// the new-session check runs.
					ActivityLog.Write(context.Request, context.Session.SessionID, context.User.Identity.Name, "LicenceInvalide", "Réseau", "Evaluation", "(Verrou simple, Verrou flottant)", _Login);
					SessionManager.GarderCookie(System.Web.HttpContext.Current, null, true);
					return;
				}
				else if (SessionManager.SiAuthentificationNominative(app.User.Identity.Name))
				{
					//vérification Nomme
					var VerrouNommeBis = new Verrou(EnumProduitCenter.AccesNomme);
					// Users with nominative authentication are checked against the named lock
					// alone; all others go to the floating lock below.
					VerrouNommeBis.CheckLicense();
					if (EnumEtatSerialisation.EvaluationTermine == VerrouNommeBis.GetSerialisationState())
					{	
						ActivityLog.Write(context.Request, context.Session.SessionID, context.User.Identity.Name, "LicenceInvalide", "Réseau", "Evaluation", "(Verrou simple)", _Login);
						SessionManager.GarderCookie(System.Web.HttpContext.Current, null, true);
						return;
					}
				}
				else
				{
					//vérification Flottant
					var VerrouFlottantBis = new Verrou(EnumProduitCenter.AccesFlottant);
					VerrouFlottantBis.CheckLicense();
					if (EnumEtatSerialisation.EvaluationTermine == VerrouFlottantBis.GetSerialisationState())
					{
						ActivityLog.Write(context.Request, context.Session.SessionID, context.User.Identity.Name, "LicenceInvalide", "Réseau", "Evaluation", "(Verrou flottant)", _Login);
						SessionManager.GarderCookie(System.Web.HttpContext.Current, null, true);
						return;
					}
				}

				//Chargement du projet via querystring
				var InitProjetQueryString = HttpContext.Current.Request.Params.AllKeys.Contains(SessionManager.IDPROJET_QUERYSTRING);
				var InitNomduProduitQueryString = HttpContext.Current.Request.Params.AllKeys.Contains("Produit");

				// When the request carries neither key, the referrer's query string is checked, so
				// a postback from a page opened with them still counts.
				if (!InitProjetQueryString && !InitNomduProduitQueryString && HttpContext.Current.Request.UrlReferrer != null)
				{
					var _fromAddressQuery = HttpUtility.ParseQueryString(HttpContext.Current.Request.UrlReferrer.Query);
					InitProjetQueryString = _fromAddressQuery.AllKeys.Contains(SessionManager.IDPROJET_QUERYSTRING);
					InitNomduProduitQueryString = _fromAddressQuery.AllKeys.Contains("Produit");
				}
				// Si on n'a pas d'UrlQueryString => on reprend les infos de cookie :
				if (!InitProjetQueryString && !InitNomduProduitQueryString)
				{
					// Without the auth cookie the result stays false and GarderCookie is called.
					var _ResultCookie = false;
					if (_Cookie != null)
					{
						ActivityLog.Write("Get Cookie", _Login, context.User.Identity.Name, string.Empty, string.Empty, false, "");
						// InitProjetQueryString is always false inside this branch.
						_ResultCookie = GestionCookie.ChargerProjetCookie(InitProjetQueryString);
						ActivityLog.Write(context.Request, app.Session.SessionID, context.User.Identity.Name, "LicenceInvalide", "Réseau", string.Empty, string.Empty, string.Empty);
					}

					//Si on trouve les informations, on passe sinon on déloge:
					if (_ResultCookie)
					{
						ActivityLog.Write("Cookie ok", _Login, context.User.Identity.Name, string.Empty, string.Empty, false, "");
						// The "sgmp" flag is visible to later code only for this request.
						context.Items.Add("sgmp", true);
					}
					else
					{
						ActivityLog.Write("No Cookie", _Login, context.User.Identity.Name, string.Empty, string.Empty, false, "");
						SessionManager.GarderCookie(System.Web.HttpContext.Current, null, true);
					}
				}
			}

			if (app.Session.IsNewSession //Session逾時
                && app.User.Identity.IsAuthenticated
                && context.Request.Cookies.Get(SessionManager.AUTH_PRODUCT_COOKIE) == null) //沒有登入資訊Cookie
			{
				// Reached only when no branch above returned, and applies to any authenticated
				// user, GlobalWeb.anonymousUser included.
				SessionManager.GarderCookie(System.Web.HttpContext.Current, null, true);
			}

		}
	}


	/// <summary>CenterSecurityAttribute<para/>目的: 标记 Handler 的访问限制。</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class CenterSecurityAttribute : Attribute
	{	
		/// <summary>
		/// A plain [CenterSecurity] mark causes no redirect, but it still makes the module skip the
		/// administration-folder path check.
		/// </summary>
		public CenterSecurityAttribute() : this(false){}
		
		/// <param name="isadmin">True:在管理目录底下</param>
		public CenterSecurityAttribute(Boolean isadmin)
		{
			IsAdminHandler = isadmin;
		}

		private bool _IsAdminHandler;
		/// <summary>True:在管理目录底下</summary>
		public bool IsAdminHandler
		{
			get { return _IsAdminHandler; }
			set { _IsAdminHandler = value; }
		}
	}
}
