using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Center.Classes.Helper;
using MyGlobal.FW.Cryptage;
using Xunit;

namespace Center.Tests
{
    /// <summary>Token login (Authentification.aspx) and the REST API of CenterController, on the test project.</summary>
    [Collection("Site")]
    public class ApiTests
    {
        private const string Retour = "http://exemple.test/retour";
        private const string GuidInvite = "0f8fad5b-d9cb-469f-a165-70867728950e";

        private readonly SiteFixture _site;

        public ApiTests(SiteFixture site)
        {
            _site = site;
        }

        private Task<HttpResponseMessage> Connecter(string projet, string utilisateur, string motDePasse, string redirection = Retour)
        {
            return PageWeb.Soumettre(_site.Client, "Authentification.aspx?redirection=" + HttpUtility.UrlEncode(redirection), new Dictionary<string, string>
            {
                { "LoginUser$ProjetNoSelect", projet },
                { "LoginUser$UserName", utilisateur },
                { "LoginUser$Password", motDePasse },
                { "LoginUser$LoginButton", "OK" },
            });
        }

        private async Task<string> Jeton(string utilisateur = "alice")
        {
            var reponse = await Connecter("Demo", utilisateur, "secret");
            Assert.Equal(HttpStatusCode.Found, reponse.StatusCode);
            string adresse = reponse.Headers.Location.OriginalString;
            Assert.StartsWith(Retour + "?token=", adresse);
            return adresse.Substring((Retour + "?token=").Length);
        }

        /// <summary>A token as TokenHelper writes it (date in the invariant culture), an hour old unless dated, that the site has not cached.</summary>
        private static string JetonNonCache(string utilisateur, DateTime? date = null)
        {
            return MyDES.Crypter((date ?? DateTime.Now.AddHours(-1)).ToString(CultureInfo.InvariantCulture) + "?Demo?" + utilisateur).Replace('/', '_').Replace('+', '-').Replace('=', '|');
        }

        private async Task<dynamic> Get(string url)
        {
            var reponse = await _site.Client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, reponse.StatusCode);
            return await PageWeb.Json(reponse);
        }

        [Fact]
        public async Task LoginRedirectsWithATokenThatListsTheUsersReportingsByFolder()
        {
            string jeton = await Jeton();
            var elements = (object[])await Get("api/1.0/rest/reportings/" + jeton);
            Assert.Equal(2, elements.Length);
            var dossier = (Dictionary<string, object>)elements[0];
            Assert.Equal("Commercial", dossier["Name"]);
            Assert.Equal("Ventes", ((Dictionary<string, object>)((object[])dossier["Reportings"])[0])["Name"]);
            Assert.Equal("Stocks", ((Dictionary<string, object>)elements[1])["Name"]);
        }

        [Fact]
        public async Task LoginSendsTheTokenOnlyToThisSiteOrAListedApplication()
        {
            var surLeSite = await Connecter("Demo", "alice", "secret", "/retour");
            Assert.Equal(HttpStatusCode.Found, surLeSite.StatusCode);
            Assert.StartsWith("/retour?token=", surLeSite.Headers.Location.OriginalString);

            var ailleurs = await Connecter("Demo", "alice", "secret", "http://autre.test/retour");
            Assert.Equal(HttpStatusCode.OK, ailleurs.StatusCode);
            Assert.Null(ailleurs.Headers.Location);

            var script = await _site.Client.GetStringAsync("Authentification.aspx?redirection=" + HttpUtility.UrlEncode("javascript:alert(1)"));
            Assert.DoesNotContain("LienAnnuler", script);
            Assert.Contains("id=\"LienAnnuler\" href=\"http://exemple.test/retour?annuler=1\"", await _site.Client.GetStringAsync("Authentification.aspx?redirection=" + HttpUtility.UrlEncode(Retour)));
        }

        [Theory]
        [InlineData("Demo", "alice", "faux", "Utilisateur ou mot de passe incorrect.")]
        [InlineData("Inconnu", "alice", "secret", "Le projet Inconnu est introuvable.")]
        [InlineData("Autre", "alice", "secret", "Le dossier du projet est inaccessible.")]
        [InlineData("Demo", "groupe", "secret", "Un groupe ne peut pas se connecter.")]
        [InlineData("Demo", "bob", "secret", "Cet utilisateur n'a pas accès au portail.")]
        public async Task LoginRefusals(string projet, string utilisateur, string motDePasse, string message)
        {
            var reponse = await Connecter(projet, utilisateur, motDePasse);
            Assert.Equal(HttpStatusCode.OK, reponse.StatusCode);
            Assert.Contains(message, await reponse.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task IsConnectedKnowsCachedUncachedAndInvalidTokens()
        {
            string jeton = await Jeton();
            var cache = await Get("api/1.0/rest/isconnected/" + jeton);
            Assert.Equal("Successful", cache["Result"]);
            Assert.Equal(jeton, cache["Token"]);

            var nouveau = await Get("api/1.0/rest/isconnected/" + JetonNonCache("alice"));
            Assert.Equal("SuccessfulWithNewToken", nouveau["Result"]);
            Assert.Equal("Successful", (await Get("api/1.0/rest/isconnected/" + nouveau["Token"]))["Result"]);

            // A token written while the session's language was English, then deconnected, is read under the site's fr-FR.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            string anglais;
            try
            {
                anglais = TokenHelper.CrypterToken(new Token("Demo", "alice"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(HttpStatusCode.NoContent, (await _site.Client.GetAsync("api/1.0/rest/deconnect/" + anglais)).StatusCode);
            Assert.Equal("SuccessfulWithNewToken", (await Get("api/1.0/rest/isconnected/" + anglais))["Result"]);

            Assert.Equal("InvalidToken", (await Get("api/1.0/rest/isconnected/" + JetonNonCache("groupe")))["Result"]);
            Assert.Equal("InvalidToken", (await Get("api/1.0/rest/isconnected/" + JetonNonCache("personne")))["Result"]);
            Assert.Equal("InvalidToken", (await Get("api/1.0/rest/isconnected/" + JetonNonCache("alice", DateTime.Now.AddDays(-31))))["Result"]);
            Assert.Equal("InvalidToken", (await Get("api/1.0/rest/isconnected/" + jeton.Substring(0, jeton.Length - 4) + "AAA|"))["Result"]);
        }

        [Fact]
        public async Task DeconnectForgetsTheTokenAndRefreshRenewsIt()
        {
            string jeton = await Jeton();
            var fin = await _site.Client.GetAsync("api/1.0/rest/deconnect/" + jeton);
            Assert.Equal(HttpStatusCode.NoContent, fin.StatusCode);
            Assert.Equal("SuccessfulWithNewToken", (await Get("api/1.0/rest/isconnected/" + jeton))["Result"]);

            var elements = (object[])await Get("api/1.0/rest/refresh/" + jeton);
            Assert.Equal(new[] { "Commercial", "Stocks" }, elements.Select(e => (string)((Dictionary<string, object>)e)["Name"]));
            Assert.Empty((object[])await Get("api/1.0/rest/refresh/" + JetonNonCache("groupe")));
        }

        [Fact]
        public async Task EmbeddedRoutesCheckTheGuestGuid()
        {
            var jeton = await Get("api/1.0/rest/embedded/Demo/" + GuidInvite + "/Ventes/alice/Region=Nord;Pays=FR");
            Assert.True((bool)jeton["IsSuccess"]);
            Assert.StartsWith("token=", (string)jeton["Token"]);

            var attributs = await Get("api/1.0/rest/embedded_attributes/Demo/" + GuidInvite);
            Assert.Equal(new object[] { "Region", "Pays" }, (object[])attributs["Attributes"]);

            var cache = await PageWeb.Json(await _site.Client.DeleteAsync("api/1.0/rest/embedded_cache/Demo/" + GuidInvite));
            Assert.True((bool)cache["IsSuccess"]);

            foreach (var url in new[] { "embedded/Demo/mauvais/Ventes/alice/x", "embedded_attributes/Demo/mauvais" })
            {
                var refus = await Get("api/1.0/rest/" + url);
                Assert.False((bool)refus["IsSuccess"]);
                Assert.Equal("tu n'as pas les droits", refus["ErrorMessage"]);
            }
            Assert.False((bool)(await Get("api/1.0/rest/embedded_attributes/Inconnu/" + GuidInvite))["IsSuccess"]);
        }

        [Fact]
        public async Task HelloWorldAnswersWithCorsHeaders()
        {
            var requete = new HttpRequestMessage(HttpMethod.Get, "api/1.0/rest/helloworld/Jean/Dupont");
            requete.Headers.Add("Origin", "http://exemple.test");
            var reponse = await _site.Client.SendAsync(requete);
            Assert.Equal("\"Hello Jean Dupont\"", await reponse.Content.ReadAsStringAsync());
            Assert.Equal("*", reponse.Headers.GetValues("Access-Control-Allow-Origin").Single());

            var preliminaire = new HttpRequestMessage(HttpMethod.Options, "api/1.0/rest/embedded_cache/Demo/x");
            preliminaire.Headers.Add("Origin", "http://exemple.test");
            preliminaire.Headers.Add("Access-Control-Request-Method", "DELETE");
            var accord = await _site.Client.SendAsync(preliminaire);
            Assert.Equal(HttpStatusCode.OK, accord.StatusCode);
            Assert.Equal("*", accord.Headers.GetValues("Access-Control-Allow-Methods").Single());
        }
    }
}
