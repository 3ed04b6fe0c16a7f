/*
 * Drives the site's pages through HoteWeb.Demander as a signed-in user, posting forms back with
 * PageWeb and carrying cookies between replies with Reponse.CookiesPlus. Each test first sets the
 * trial to five days in, except the ended-trial test, which restores that state after its request.
 * Tests that edit the demo project's MySystem.ini restore its text in finally, because every test
 * in the collection shares that copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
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
            // Runs as the user inside the application; Single throws unless exactly one project is
            // listed. The remember-me cookie is read back from the context's response cookies,
            // where GestionCookie put it.
            string cookieProjet = _hote.Hote.Executer("alice", () =>
            {
                var projet = Login.GetNomProjetList().Single();
                GestionCookie.EnregistrerProjetCookie(new MyProjet(projet.Nom, projet.MySystem, "alice"));
                var cookie = System.Web.HttpContext.Current.Response.Cookies[SessionManager.AUTH_PRODUCT_COOKIE];
                return cookie.Name + "=" + cookie.Value;
            });
            // Joins the forms cookie and then the project cookie into one Cookie header.
            return _hote.Hote.CookieConnexion("alice") + "; " + cookieProjet;
        }

        private void Evaluation(int joursEcoules)
        {
            // The day count goes in as the string argument, so the lambda captures nothing.
            _hote.Hote.Executer(null, jours => { LicenceTests.EcrireDebutEvaluation(LicenceTests.IlYA(int.Parse(jours))); return 0; }, joursEcoules.ToString());
        }

        [Fact]
        public void RememberedProjectIsRestoredAndDefaultListsTheReportings()
        {
            Evaluation(5);
            var page = _hote.Hote.Demander("Default.aspx", null, CookiesAlice());
            // The body serves as the failure message, so a non-200 reply shows its error page.
            Assert.True(page.Statut == 200, page.Corps);
            Assert.Contains("Ventes", page.Corps);
            Assert.Contains("Commercial", page.Corps);
            // This reporting must not appear for the signed-in user.
            Assert.DoesNotContain("Paie", page.Corps);
        }

        [Fact]
        public void RefreshingTheProjectReadsItsReportingsAgain()
        {
            Evaluation(5);
            string cookies = CookiesAlice();
            var page = _hote.Hote.Demander("Default.aspx", null, cookies);
            // Adds the cookies set by the first reply, so the postback reaches the same session.
            cookies = page.CookiesPlus(cookies);
            string fichier = Path.Combine(_hote.Racine, "Demo", "MySystem", "MySystem.ini");
            string origine = File.ReadAllText(fichier);
            // Appends a reporting published to the user, which the refresh postback must then
            // show.
            File.WriteAllText(fichier, origine + "\n[Reporting:Tresorerie]\nIsPubliable=True\nDestinataires=alice\n");
            try
            {
                var champs = PageWeb.Champs(page.Corps);
                // Posts back as the project-refresh control. Its id is built from the language
                // list's id, so "P$ucLangues$ddlChoixLangue" becomes "P$Menu$MajProjet", keeping
                // the naming prefix.
                champs["__EVENTTARGET"] = champs.Keys.Single(k => k.EndsWith("$ddlChoixLangue")).Replace("ucLangues$ddlChoixLangue", "Menu$MajProjet");
                var rafraichie = _hote.Hote.Demander("Default.aspx", null, cookies, PageWeb.Formulaire(champs));
                Assert.True(rafraichie.Statut == 200, rafraichie.Corps);
                Assert.Contains("Tresorerie", rafraichie.Corps);
            }
            finally
            {
                File.WriteAllText(fichier, origine);
            }
        }

        [Fact]
        public void UsersChangeTheirOwnPasswordInTheProjectFile()
        {
            Evaluation(5);
            string fichier = Path.Combine(_hote.Racine, "Demo", "MySystem", "MySystem.ini");
            string origine = File.ReadAllText(fichier);
            try
            {
                string cookies = CookiesAlice();
                var page = _hote.Hote.Demander("Default.aspx", null, cookies);
                cookies = page.CookiesPlus(cookies);
                var champs = PageWeb.Champs(page.Corps);
                // A postback from the profile link, which must render the password-change fields.
                champs["__EVENTTARGET"] = "ctl00$lkbMonProfilDrop";
                var profil = _hote.Hote.Demander("Default.aspx", null, cookies, PageWeb.Formulaire(champs));
                Assert.Contains("ctl00$NewPassword", profil.Corps);

                // Posts the password form from a given reply, so each attempt reuses the view
                // state of the page before it. The submit button's name and value are added by
                // hand because Champs drops submit inputs.
                HoteWeb.Reponse Changer(HoteWeb.Reponse affichee, string actuel)
                {
                    var saisie = PageWeb.Champs(affichee.Corps);
                    saisie["ctl00$CurrentPassword"] = actuel;
                    saisie["ctl00$NewPassword"] = saisie["ctl00$ConfirmNewPassword"] = "nouveau";
                    saisie["ctl00$ChangePasswordPushButton"] = "Enregistrer";
                    return _hote.Hote.Demander("Default.aspx", null, cookies, PageWeb.Formulaire(saisie));
                }

                // A wrong current password must be refused with its message.
                var refus = Changer(profil, "faux");
                Assert.Contains("Mot de passe incorrect.", refus.Corps);

                // The correct password is "secret"; the new one must be written to the file as
                // MotDePasse= followed by its MyDES encryption.
                var change = Changer(refus, "secret");
                Assert.Contains("Le mot de passe a été modifié.", change.Corps);
                Assert.Contains("MotDePasse=" + MyGlobal.FW.Cryptage.MyDES.Crypter("nouveau"), File.ReadAllText(fichier));
            }
            finally
            {
                File.WriteAllText(fichier, origine);
            }
        }

        [Fact]
        public void TheChosenLanguageIsAppliedOnTheNextPage()
        {
            string reglages = Path.Combine(_hote.Racine, "Settings", "Default.xml");
            // Turns on the Spanish choice in the copy's settings. The change is not undone, so it
            // stays for later tests in the collection.
            File.WriteAllText(reglages, File.ReadAllText(reglages).Replace("</Settings>", "<IsAfficherLangueEspagnol>True</IsAfficherLangueEspagnol></Settings>"));
            Evaluation(5);
            string cookies = CookiesAlice();
            var page = _hote.Hote.Demander("Default.aspx", null, cookies);
            Assert.Contains("<option selected=\"selected\" value=\"fr-FR\">", page.Corps);
            cookies = page.CookiesPlus(cookies);

            var champs = PageWeb.Champs(page.Corps);
            string liste = champs.Keys.Single(k => k.EndsWith("$ddlChoixLangue"));
            champs[liste] = "es-ES";
            champs["__EVENTTARGET"] = liste;
            var choix = _hote.Hote.Demander("Default.aspx", null, cookies, PageWeb.Formulaire(champs));
            // Choosing a language answers with a redirect rather than a page.
            Assert.Equal(302, choix.Statut);

            // The next request uses the cookies from before the choice, without any set by the
            // redirect reply.
            var suivante = _hote.Hote.Demander("Default.aspx", null, cookies);
            Assert.Contains("<option selected=\"selected\" value=\"es-ES\">", suivante.Corps);
        }

        [Fact]
        public void AnEndedTrialSignsUsersOut()
        {
            // 31 days elapsed puts the trial past its end.
            Evaluation(31);
            var page = _hote.Hote.Demander("Default.aspx", null, CookiesAlice());
            // The trial is set back before the asserts, so a failing assert does not leave it
            // ended for the other tests.
            Evaluation(5);
            Assert.Equal(302, page.Statut);
            Assert.EndsWith("/Login.aspx", page.Adresse);
        }
    }
}
