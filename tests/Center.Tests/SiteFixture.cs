/*
 * Starts the real site with its script and shares an HttpClient pointed at it with the "Site"
 * collection. The constructor edits the web root's own settings and Web.config in place, after
 * keeping their original text, then starts the site. Dispose stops the site, writes both files
 * back and deletes the project copy. Racine is found from the test output folder, so the tests
 * work from anywhere below the folder that holds site.sh.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using Xunit;

namespace Center.Tests
{
    /// <summary>
    /// Starts the site on 127.0.0.1 (site.sh start) with Settings\Default.xml listing a copy of the
    /// test project "Demo", and puts the settings back and stops the site at the end.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        public const int Port = 8090;

        /// <summary>
        /// Must stay declared before WebRoot, because static fields initialise in declaration order
        /// and WebRoot reads it.
        /// </summary>
        public static readonly string Racine = TrouverRacine();

        public static readonly string WebRoot = Path.Combine(Racine, "001_Center", "src", "Center");

        private readonly string _reglagesOrigine;

        private readonly string _configurationOrigine;

        public SiteFixture()
        {
            // Each run gets a fresh copy, so the site works on a project that is deleted at the
            // end.
            Projet = Path.Combine(Path.GetTempPath(), "center-tests-" + Guid.NewGuid().ToString("N"));
            HoteFixture.Copier(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Demo"), Projet);

            _reglagesOrigine = File.ReadAllText(Reglages);
            var doc = XDocument.Parse(_reglagesOrigine);
            // Hides the project list and adds two projects: Demo, pointing at the copy, and Autre,
            // whose MySystem folder does not exist.
            doc.Root.Element("IsAfficherListeProjet").Value = "False";
            doc.Root.Element("ListProjet").Add(new XElement("Projet", new XAttribute("AssemblyQualifiedName", "Demo"),
                new XElement("MySystem", Path.Combine(Projet, "MySystem"))));
            doc.Root.Element("ListProjet").Add(new XElement("Projet", new XAttribute("AssemblyQualifiedName", "Autre"),
                new XElement("MySystem", Path.Combine(Projet, "absent", "MySystem"))));
            doc.Save(Reglages);

            // The outside application of the token login tests.
            _configurationOrigine = File.ReadAllText(Configuration);
            var config = XDocument.Parse(_configurationOrigine);
            // Single throws unless Web.config has exactly one REDIRECTIONS_AUTORISEES entry; its
            // value becomes the test host name.
            config.Root.Element("appSettings").Elements("add").Single(a => (string)a.Attribute("key") == "REDIRECTIONS_AUTORISEES").SetAttributeValue("value", "exemple.test");
            config.Save(Configuration);

            // The site starts only after both files are written, and a non-zero exit code fails
            // the fixture.
            Executer("start", true);
            // No automatic redirects, so tests see the 302 and its Location. No cookie store, so
            // each request is anonymous unless it sets cookies itself.
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false })
            {
                BaseAddress = new Uri("http://127.0.0.1:" + Port + "/"),
                Timeout = TimeSpan.FromMinutes(2),
            };
        }

        public static string Reglages => Path.Combine(WebRoot, "Settings", "Default.xml");

        private static string Configuration => Path.Combine(WebRoot, "Web.config");

        /// <summary>The folder of this run's copy of the test project.</summary>
        public string Projet { get; }

        public HttpClient Client { get; }

        public void Dispose()
        {
            Client.Dispose();
            // The stop's exit code is not checked, so the files are restored even if it fails.
            Executer("stop", false);
            File.WriteAllText(Reglages, _reglagesOrigine);
            File.WriteAllText(Configuration, _configurationOrigine);
            Directory.Delete(Projet, true);
        }

        private static void Executer(string commande, bool verifier)
        {
            var info = new ProcessStartInfo("bash", $"\"{Path.Combine(Racine, "site.sh")}\" {commande} {Port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var processus = Process.Start(info))
            {
                // Standard output and then standard error are read to the end before waiting;
                // their text goes into the exception when start fails.
                string sortie = processus.StandardOutput.ReadToEnd() + processus.StandardError.ReadToEnd();
                processus.WaitForExit();
                if (verifier && processus.ExitCode != 0)
                    throw new InvalidOperationException("site.sh " + commande + " : " + sortie);
            }
        }

        private static string TrouverRacine()
        {
            var dossier = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder to the first folder holding site.sh, and throws
            // if none is found.
            while (dossier != null && !File.Exists(Path.Combine(dossier.FullName, "site.sh")))
                dossier = dossier.Parent;
            return dossier?.FullName ?? throw new InvalidOperationException("site.sh introuvable");
        }
    }

    [CollectionDefinition("Site")]
    public sealed class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
