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

        /// <summary>The cookies of alice, signed in, whose project the remember-me cookie names.</summary>
        private string CookiesAlice()
        {
            string cookieProjet = _hote.Hote.Executer("alice", () =>
            {
                var projet = Login.GetNomProjetList().Single();
                GestionCookie.EnregistrerProjetCookie(new MyProjet(projet.Nom, projet.MySystem, "alice"));
                var cookie = System.Web.HttpContext.Current.Response.Cookies[SessionManager.AUTH_PRODUCT_COOKIE];
                return cookie.Name + "=" + cookie.Value;
            });
            return _hote.Hote.CookieConnexion("alice") + "; " + cookieProjet;
        }

        private void Evaluation(int joursEcoules)
        {
            _hote.Hote.Executer(null, jours => { LicenceTests.EcrireDebutEvaluation(LicenceTests.IlYA(int.Parse(jours))); return 0; }, joursEcoules.ToString());
        }

        [Fact]
        public void RememberedProjectIsRestoredAndDefaultListsTheReportings()
        {
            Evaluation(5);
            var page = _hote.Hote.Demander("Default.aspx", null, CookiesAlice());
            Assert.True(page.Statut == 200, page.Corps);
            Assert.Contains("Ventes", page.Corps);
            Assert.Contains("Commercial", page.Corps);
            Assert.DoesNotContain("Paie", page.Corps);
        }

        [Fact]
        public void AnEndedTrialSignsUsersOut()
        {
            Evaluation(31);
            var page = _hote.Hote.Demander("Default.aspx", null, CookiesAlice());
            Evaluation(5);
            Assert.Equal(302, page.Statut);
            Assert.EndsWith("/Login.aspx", page.Adresse);
        }
    }
}
