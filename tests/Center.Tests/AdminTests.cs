using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Center.Classes;
using Center.Classes.GestionStyles;
using Center.HttpHandler;
using Xunit;

namespace Center.Tests
{
    /// <summary>The administrator's pages, the module's gate and the style-sheet handler, inside the site's application.</summary>
    [Collection("Hote")]
    public class AdminTests
    {
        private readonly HoteFixture _hote;

        public AdminTests(HoteFixture hote)
        {
            _hote = hote;
        }

        /// <summary>
        /// The administrator signed in, in a session that already exists (the module signs out an
        /// authenticated user whose session is new and who has no product cookie).
        /// </summary>
        private string Administrateur()
        {
            return _hote.Hote.Demander("404.aspx", null, null).CookiesPlus(_hote.Hote.CookieConnexion("admin"));
        }

        [Fact]
        public void AdministrationOpensOnlyToTheAdministrator()
        {
            var admin = _hote.Hote.Demander("Administration.aspx", null, Administrateur());
            Assert.True(admin.Statut == 200, admin.Corps);
            Assert.Contains("href=\"Param.aspx\"", admin.Corps);
            Assert.Contains("href=\"Serialisation.aspx\"", admin.Corps);

            var utilisateur = _hote.Hote.Demander("Administration.aspx", null, _hote.Hote.CookieConnexion("alice"));
            Assert.Equal(302, utilisateur.Statut);
            Assert.EndsWith("/Login.aspx", utilisateur.Adresse);
        }

        [Fact]
        public void ParamSavesTheSettingsAndTheColours()
        {
            string admin = Administrateur();
            var page = _hote.Hote.Demander("Param.aspx", null, admin);
            Assert.True(page.Statut == 200, page.Corps);
            var champs = PageWeb.Champs(page.Corps);
            string prefixe = champs.Keys.Single(k => k.EndsWith("$txtTitre")).Replace("txtTitre", string.Empty);
            champs.Remove(prefixe + "cbListeProjet");
            champs[prefixe + "txtTitre"] = "Portail de test";
            champs[prefixe + "txtCouleurPrincipaleRemplissage"] = "#123456";
            champs[prefixe + "btnEnregistrer"] = "Enregistrer";
            var enregistre = _hote.Hote.Demander("Param.aspx", null, page.CookiesPlus(admin), PageWeb.Formulaire(champs));
            Assert.True(enregistre.Statut == 200, enregistre.Corps);

            var relu = _hote.Hote.Executer(null, () =>
            {
                var parametrage = new Parametrage(false);
                return new object[] { parametrage.IsAfficherListeProjet, parametrage.CustomTitle, parametrage.CouleurPrincipaleRemplissage };
            });
            Assert.Equal(new object[] { false, "Portail de test", "#123456" }, relu);
            Assert.Contains("background-color: #123456", File.ReadAllText(Path.Combine(_hote.Racine, "Styles", "CustomColor.css")));

            var defaut = PageWeb.Champs(enregistre.Corps);
            defaut[prefixe + "btnCouleursDefaut"] = "Couleurs";
            Assert.Equal(200, _hote.Hote.Demander("Param.aspx", null, enregistre.CookiesPlus(page.CookiesPlus(admin)), PageWeb.Formulaire(defaut)).Statut);
            Assert.Contains("background-color: #303C55", File.ReadAllText(Path.Combine(_hote.Racine, "Styles", "CustomColor.css")));
        }

        [Fact]
        public void SettingsWithoutARequiredElementAreRefused()
        {
            string fichier = Path.Combine(_hote.Racine, "Settings", "Default.xml");
            string origine = File.ReadAllText(fichier);
            try
            {
                File.WriteAllText(fichier, origine.Replace("<IsAfficherReportingVide>True</IsAfficherReportingVide>", string.Empty));
                var erreur = _hote.Hote.Executer(null, () =>
                {
                    try
                    {
                        new Parametrage(false);
                        return null;
                    }
                    catch (NullReferenceException ex)
                    {
                        return ex.GetType().Name;
                    }
                });
                Assert.Equal("NullReferenceException", erreur);
            }
            finally
            {
                File.WriteAllText(fichier, origine);
            }
        }

        [Fact]
        public void StyleHandlerServesTheSessionsStyleSheet()
        {
            var feuille = _hote.Hote.Executer(null, () =>
            {
                StyleManager.Singleton.Styles = new[] { ".a{}", ".b{color:red}" };
                var capture = new MemoryStream();
                HttpContext.Current.Response.Filter = capture;
                new StyleHandler().ProcessRequest(HttpContext.Current);
                HttpContext.Current.Response.Flush();
                return HttpContext.Current.Response.ContentType + " " + Encoding.UTF8.GetString(capture.ToArray());
            }, "NumeroResultat=1");
            Assert.Equal("text/css .b{color:red}", feuille);
        }
    }
}
