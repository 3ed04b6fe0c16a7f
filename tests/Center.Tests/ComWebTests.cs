using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Center.Tests
{
    /// <summary>The ComWeb service's working operations, through SOAP (ComWeb.asmx) and REST (api/1.0/comweb).</summary>
    [Collection("Site")]
    public class ComWebTests
    {
        /// <summary>
        /// Namespace of the service's SOAP elements. The SOAPAction header and the expected Result
        /// element are both built from it, so it must match the namespace the service declares.
        /// </summary>
        private static readonly XNamespace Ns = "http://webservice.example/comweb/";

        private readonly SiteFixture _site;

        public ComWebTests(SiteFixture site)
        {
            _site = site;
        }

        private async Task<string> Soap(string operation, XElement corps)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            var enveloppe = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body", corps)));
            var requete = new HttpRequestMessage(HttpMethod.Post, "COM_WEB/ComWeb.asmx")
            {
                Content = new StringContent(enveloppe.ToString(), Encoding.UTF8, "text/xml"),
            };
            requete.Headers.Add("SOAPAction", "\"" + Ns.NamespaceName + operation + "\"");
            var reponse = await _site.Client.SendAsync(requete);
            reponse.EnsureSuccessStatusCode();
            // Single() fails the test when the reply holds no <operation>Result element, or more
            // than one.
            return XDocument.Parse(await reponse.Content.ReadAsStringAsync()).Descendants(Ns + (operation + "Result")).Single().Value;
        }

        [Fact]
        public async Task VersionBySoapAndRest()
        {
            Assert.Equal("10.3.0.0", await Soap("Version", new XElement(Ns + "Version")));
            // REST answers in JSON, so the same version comes back wrapped in quotes.
            Assert.Equal("\"10.3.0.0\"", await _site.Client.GetStringAsync("api/1.0/comweb"));
        }

        [Fact]
        public async Task HelloWorldBySoapAndRest()
        {
            var corps = new XElement(Ns + "HelloWorld", new XElement(Ns + "firstName", "Jean"), new XElement(Ns + "lastName", "Dupont"));
            // The two bindings greet differently: SOAP answers "HelloWorld …", REST answers "Hello
            // …".
            Assert.Equal("HelloWorld Jean Dupont", await Soap("HelloWorld", corps));
            Assert.Equal("\"Hello Jean Dupont\"", await _site.Client.GetStringAsync("api/1.0/comweb/helloworld/Jean/Dupont"));
        }
    }
}
