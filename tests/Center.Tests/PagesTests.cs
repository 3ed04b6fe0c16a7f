using System;
using System.IO;
using System.Linq;
using Center.Classes;
using Center.Classes.MyReportDotNet;
using Xunit;

namespace Center.Tests
{
    /// <summary>The portal's pages and the rules they rest on, inside the site's own application.</summary>
    [Collection("Hote")]
    public class PagesTests
    {
        private readonly HoteFixture _hote;

        public PagesTests(HoteFixture hote)
        {
            _hote = hote;
        }

        [Fact]
        public void RememberedProjectIsRestoredAndDefaultListsTheReportings()
        {
            string cookieProjet = _hote.Hote.Executer("alice", () =>
            {
                var projet = Login.GetNomProjetList().Single();
                GestionCookie.EnregistrerProjetCookie(new MyProjet(projet.Nom, projet.MySystem, "alice"));
                var cookie = System.Web.HttpContext.Current.Response.Cookies[SessionManager.AUTH_PRODUCT_COOKIE];
                return cookie.Name + "=" + cookie.Value;
            });
            string cookies = _hote.Hote.CookieConnexion("alice") + "; " + cookieProjet;
            var page = _hote.Hote.Demander("Default.aspx", null, cookies);
            Assert.True(page.Statut == 200, page.Corps);
            Assert.Contains("Ventes", page.Corps);
            Assert.Contains("Commercial", page.Corps);
            Assert.DoesNotContain("Paie", page.Corps);
        }
    }
}
