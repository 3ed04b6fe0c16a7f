using System;
using System.Linq;
using System.Web;
using Center.Classes.MyReportDotNet;

namespace Center.Classes
{
    /// <summary>
    /// The "remember me" cookie (SessionManager.AUTH_PRODUCT_COOKIE): it holds the user and the
    /// project, so that a signed-in user whose session has expired gets the project back.
    /// </summary>
    public static class GestionCookie
    {
        private const int DureeJours = 30;

        public static void EnregistrerProjetCookie(MyProjet projet)
        {
            var cookie = new HttpCookie(SessionManager.AUTH_PRODUCT_COOKIE) { HttpOnly = true, Expires = DateTime.Now.AddDays(DureeJours) };
            cookie.Values[SessionManager.USER_COOKIE] = HttpUtility.UrlEncode(projet.GetUserName());
            cookie.Values[SessionManager.IDPROJET_COOKIE] = HttpUtility.UrlEncode(projet.GetProjectName());
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        /// <summary>
        /// Opens the cookie's project for the signed-in user and puts it in the session; false when
        /// there is no cookie, it is another user's, or its project is unknown or refuses the user.
        /// </summary>
        public static bool ChargerProjetCookie(bool isProjetQueryString)
        {
            var context = HttpContext.Current;
            var cookie = context.Request.Cookies.Get(SessionManager.AUTH_PRODUCT_COOKIE);
            if (cookie == null)
                return false;
            string utilisateur = HttpUtility.UrlDecode(cookie.Values[SessionManager.USER_COOKIE]);
            string nomProjet = HttpUtility.UrlDecode(cookie.Values[SessionManager.IDPROJET_COOKIE]);
            if (string.IsNullOrEmpty(nomProjet) || !string.Equals(utilisateur, context.User.Identity.Name, StringComparison.OrdinalIgnoreCase))
                return false;
            var projet = Login.GetNomProjetList().FirstOrDefault(p => p.Nom == nomProjet);
            if (projet == null)
                return false;
            var myProjet = new MyProjet(nomProjet, projet.MySystem, context.User.Identity.Name);
            if (!myProjet.TryEnableCenter(false))
                return false;
            myProjet.SaveToSession(context);
            context.Session[SessionManager.IDPROJET_COOKIE] = nomProjet;
            return true;
        }

        public static void SupprimerCookie(HttpContext context)
        {
            if (context.Request.Cookies.Get(SessionManager.AUTH_PRODUCT_COOKIE) != null)
                context.Response.Cookies.Set(new HttpCookie(SessionManager.AUTH_PRODUCT_COOKIE) { Expires = DateTime.Now.AddDays(-1) });
        }

        /// <summary>True when the request has no session, or a session that has just been started.</summary>
        public static bool IsSessionExpire()
        {
            var session = HttpContext.Current?.Session;
            return session == null || session.IsNewSession;
        }
    }
}
