/*
 * Tests the site started by SiteFixture over HTTP and through its activity log in the web root's
 * App_Data folder. The client sends no cookies, so every request here is anonymous.
 */
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Center.Tests
{
    /// <summary>The started site: application start, Web API, not-found page.</summary>
    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture _site;

        public SiteTests(SiteFixture site)
        {
            _site = site;
        }

        [Fact]
        public void ApplicationStartIsWrittenToTheActivityLog()
        {
            // The log is read straight from disk and must already record Application_Start.
            string journal = File.ReadAllText(Path.Combine(SiteFixture.WebRoot, "App_Data", "ActivityLog.txt"));
            Assert.Contains("\tINFO\tApplication_Start", journal);
        }

        [Fact]
        public async Task AnErrorIsLoggedWithItsMessageAndStack()
        {
            // An anonymous GET of the login page is expected to fail with 500, which produces a
            // logged error whose message, stack and inner exception are then checked.
            var reponse = await _site.Client.GetAsync("Login.aspx");
            Assert.Equal(HttpStatusCode.InternalServerError, reponse.StatusCode);
            string journal = File.ReadAllText(Path.Combine(SiteFixture.WebRoot, "App_Data", "ActivityLog.txt"));
            Assert.Contains("\tERREUR\tErreur du portail : Message : Exception of type 'System.Web.HttpUnhandledException' was thrown. StackTrace :   at ", journal);
            Assert.Contains(" InnerException 1 : Center Object reference not set to an instance of an object   at StringTable", journal);
        }

        [Fact]
        public async Task AdministratorPagesSendAnonymousVisitorsToTheLoginPage()
        {
            // Each administration page must redirect an anonymous visitor to the login page
            // instead of rendering.
            foreach (var page in new[] { "Administration.aspx", "Param.aspx", "Serialisation.aspx" })
            {
                var reponse = await _site.Client.GetAsync(page);
                Assert.Equal(HttpStatusCode.Found, reponse.StatusCode);
                Assert.EndsWith("/Login.aspx", reponse.Headers.Location.OriginalString);
            }
        }

        [Fact]
        public async Task NotFoundPageRenders()
        {
            // The not-found page, requested directly, must answer 200 with its message.
            var reponse = await _site.Client.GetAsync("404.aspx");
            Assert.Equal(HttpStatusCode.OK, reponse.StatusCode);
            Assert.Contains("La page demandée est introuvable.", await reponse.Content.ReadAsStringAsync());
        }
    }
}
