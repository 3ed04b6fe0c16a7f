/*
 * Hosts the web site in a separate ASP.NET application domain so tests can call into it.
 * HoteFixture builds a temporary copy of the web root, with the test assembly in its bin and the
 * demo project in its settings, then creates a HoteWeb inside that copy's domain. Tests call
 * HoteWeb across the domain boundary. Executer runs a delegate with a built HttpContext and a
 * session that lasts as long as the host, while Demander pushes a Demande worker request through
 * HttpRuntime and blocks until EndOfRequest fills its Reponse. All test classes in the "Hote"
 * collection share one copy, one domain and one session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using System.Web.SessionState;
using System.Xml.Linq;
using Xunit;

namespace Center.Tests
{
    /// <summary>
    /// Runs test code inside the site's own ASP.NET application (a copy of the web root, with the
    /// test project listed in its settings): either code with a request context, a user and a
    /// session, or a whole request through the modules and the page.
    /// </summary>
    public sealed class HoteWeb : MarshalByRefObject
    {
        /// <summary>
        /// Created by the first Executer call and reused by every later one, so session values
        /// written by one call are seen by the next. Requests sent through Demander do not use it;
        /// they get their session from the pipeline.
        /// </summary>
        private HttpSessionStateContainer _session;

        /// <summary>
        /// A null lease means the remoting proxy held by the test domain never expires, however
        /// long the tests run between calls.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        /// <summary>
        /// Runs action (a lambda that captures nothing) with a current request for utilisateur,
        /// whose query string is requete.
        /// </summary>
        public T Executer<T>(string utilisateur, Func<T> action, string requete = "")
        {
            // Wraps the action as a one-argument action that ignores its argument, so both
            // overloads share the same context setup.
            return Executer(utilisateur, _ => action(), (string)null, requete);
        }

        /// <summary>The same, for an action that takes one argument.</summary>
        public T Executer<T>(string utilisateur, Func<string, T> action, string argument, string requete = "")
        {
            // The worker request only gives the context a URL and a query string. Its output goes
            // to a StringWriter that nothing reads, so any response body the action writes is
            // dropped, though cookies added to Response.Cookies can still be read back inside the
            // action.
            var contexte = new HttpContext(new SimpleWorkerRequest("Default.aspx", requete, new StringWriter()));
            // A null user leaves the context anonymous; otherwise the principal has the given
            // name, the Forms authentication type and no roles.
            if (utilisateur != null)
                contexte.User = new GenericPrincipal(new GenericIdentity(utilisateur, "Forms"), new string[0]);
            // Session settings: 20-minute timeout, marked as new, cookie mode, in-process, not
            // read-only. The id is a fresh GUID written as 32 hex digits.
            if (_session == null)
                _session = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), new SessionStateItemCollection(), new HttpStaticObjectsCollection(),
                    20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(contexte, _session);
            // Code under test reads HttpContext.Current, so the context is set for the length of
            // the action. It is cleared in finally, even when the action throws, so no later call
            // on this thread sees a stale context.
            HttpContext.Current = contexte;
            try
            {
                return action(argument);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>The forms-authentication cookie ("name=value") of a signed-in user.</summary>
        public string CookieConnexion(string utilisateur)
        {
            // The ticket is not persistent, has a 30-minute timeout and is encrypted with the
            // hosted application's own keys, so the pipeline behind Demander accepts it as a
            // signed-in user.
            return FormsAuthentication.FormsCookieName + "=" + FormsAuthentication.Encrypt(new FormsAuthenticationTicket(utilisateur, false, 30));
        }

        /// <summary>Sends a GET (or a POST when formulaire is given) through the whole pipeline.</summary>
        public Reponse Demander(string page, string requete, string cookies, string formulaire = null)
        {
            var demande = new Demande(page, requete, cookies, formulaire);
            // ProcessRequest may finish the request on another thread, so the call waits on Fin,
            // which EndOfRequest sets. After one minute the wait gives up and Reponse is returned
            // with whatever it holds so far.
            HttpRuntime.ProcessRequest(demande);
            demande.Fin.WaitOne(TimeSpan.FromMinutes(1));
            return demande.Reponse;
        }

        /// <summary>
        /// Marked serializable because it is returned across the domain boundary to the test code,
        /// which gets its own copy.
        /// </summary>
        [Serializable]
        public sealed class Reponse
        {
            public int Statut;
            public string Adresse;
            /// <summary>
            /// Holds raw Set-Cookie values with their attributes, in the order they were sent. For
            /// example, a value "S=1; path=/; HttpOnly" contributes "S=1" to CookiesPlus.
            /// </summary>
            public List<string> Cookies = new List<string>();
            public string Corps;

            /// <summary>The cookies this reply sets, followed by those already held ("name=value; ...").</summary>
            public string CookiesPlus(string autres) => string.Join("; ", Cookies.Select(c => c.Split(';')[0]).Concat(new[] { autres }));
        }

        /// <summary>
        /// A worker request fed from strings whose results are captured into a Reponse. The runtime
        /// pulls the verb, headers and body through the Get overrides and pushes the status,
        /// headers and body through the Send overrides.
        /// </summary>
        private sealed class Demande : SimpleWorkerRequest
        {
            private readonly string _cookies;
            private readonly byte[] _formulaire;
            private readonly MemoryStream _corps = new MemoryStream();

            public Demande(string page, string requete, string cookies, string formulaire)
                : base(page, requete ?? string.Empty, TextWriter.Null)
            {
                _cookies = cookies;
                // The form is sent as UTF-8 bytes, and their count, not the string length, becomes
                // Content-Length; for example, "é" counts as 2.
                _formulaire = formulaire == null ? null : Encoding.UTF8.GetBytes(formulaire);
            }

            /// <summary>
            /// Never reset, because each Demande serves a single request.
            /// </summary>
            public readonly ManualResetEvent Fin = new ManualResetEvent(false);

            public readonly Reponse Reponse = new Reponse();

            /// <summary>
            /// A form body turns the request into a POST; without one it is a GET.
            /// </summary>
            public override string GetHttpVerbName() => _formulaire == null ? "GET" : "POST";

            /// <summary>
            /// Supplies the Cookie header as given and, for a POST, the form's content type and
            /// byte length. Every other header comes from the base request.
            /// </summary>
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderCookie)
                    return _cookies;
                if (index == HeaderContentType && _formulaire != null)
                    return "application/x-www-form-urlencoded";
                if (index == HeaderContentLength && _formulaire != null)
                    return _formulaire.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }

            /// <summary>
            /// With a form, the whole body is handed over here and the next override reports it as
            /// complete, so the runtime asks for no more. Without a form, both report no body.
            /// </summary>
            public override byte[] GetPreloadedEntityBody() => _formulaire;

            public override bool IsEntireEntityBodyIsPreloaded() => _formulaire != null;

            /// <summary>
            /// Only the code is kept; the description text is dropped.
            /// </summary>
            public override void SendStatus(int statusCode, string statusDescription) => Reponse.Statut = statusCode;

            public override void SendKnownResponseHeader(int index, string value)
            {
                // Headers other than Location and Set-Cookie are ignored.
                if (index == HeaderLocation)
                    Reponse.Adresse = value;
                if (index == HeaderSetCookie)
                    Reponse.Cookies.Add(value);
            }

            /// <summary>
            /// Applies the same capture to headers the runtime sends by name instead of by index.
            /// Names are compared case-insensitively.
            /// </summary>
            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase))
                    Reponse.Cookies.Add(value);
                else if (string.Equals(name, "Location", StringComparison.OrdinalIgnoreCase))
                    Reponse.Adresse = value;
            }

            /// <summary>
            /// Body chunks are appended in order, and the buffer is decoded as UTF-8 only once, at
            /// EndOfRequest.
            /// </summary>
            public override void SendResponseFromMemory(byte[] data, int length) => _corps.Write(data, 0, length);

            public override void EndOfRequest()
            {
                // The body is decoded before Fin is set, so a Demander whose wait succeeds sees
                // the finished Corps.
                Reponse.Corps = Encoding.UTF8.GetString(_corps.ToArray());
                Fin.Set();
            }
        }
    }

    /// <summary>A copy of the web root listing the test project, and the application that runs in it.</summary>
    public sealed class HoteFixture : IDisposable
    {
        public HoteFixture()
        {
            // Each fixture gets a fresh folder in the temp directory, so separate runs never share
            // a copy.
            Racine = Path.Combine(Path.GetTempPath(), "center-hote-" + Guid.NewGuid().ToString("N"));
            // Copier leaves out App_Data folders, so the copy starts without the site's data
            // files.
            Copier(SiteFixture.WebRoot, Racine);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Adds the test run's assemblies that the site does not already ship, keeping the
            // site's own versions of any shared ones.
            foreach (var dll in Directory.GetFiles(bin, "*.dll"))
                if (!File.Exists(Path.Combine(Racine, "bin", Path.GetFileName(dll))))
                    File.Copy(dll, Path.Combine(Racine, "bin", Path.GetFileName(dll)));
            // The test assembly itself is overwritten, because CreateApplicationHost loads HoteWeb
            // from the application's bin folder.
            File.Copy(Path.Combine(bin, "Center.Tests.dll"), Path.Combine(Racine, "bin", "Center.Tests.dll"), true);
            Copier(Path.Combine(bin, "Data", "Demo"), Path.Combine(Racine, "Demo"));

            var reglages = XDocument.Load(Path.Combine(Racine, "Settings", "Default.xml"));
            // Replaces the stored password with a fixed value for the tests.
            reglages.Root.Element("Password").Value = "21116c86a1014b6bfdd29734201ca434";
            // Lists the copied demo project under the name Demo, pointing at its MySystem folder
            // inside the copy; PagesTests edits that folder's MySystem.ini.
            reglages.Root.Element("ListProjet").Add(new XElement("Projet", new XAttribute("AssemblyQualifiedName", "Demo"),
                new XElement("MySystem", Path.Combine(Racine, "Demo", "MySystem"))));
            reglages.Save(Path.Combine(Racine, "Settings", "Default.xml"));

            // Starts a new application domain rooted at the copy and served at "/", and returns a
            // proxy to the HoteWeb created in it. The settings are written first, before the
            // application exists.
            Hote = (HoteWeb)ApplicationHost.CreateApplicationHost(typeof(HoteWeb), "/", Racine);
        }

        /// <summary>The copy of the web root.</summary>
        public string Racine { get; }

        public HoteWeb Hote { get; }

        public void Dispose()
        {
            // An IOException from the delete is swallowed so disposal does not fail; the folder
            // may then stay in the temp directory.
            try
            {
                Directory.Delete(Racine, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Copies recursively, skipping every folder named App_Data at any depth. File.Copy does
        /// not overwrite, so a file already at the destination makes it throw.
        /// </summary>
        internal static void Copier(string source, string destination)
        {
            Directory.CreateDirectory(destination);
            foreach (var fichier in Directory.GetFiles(source))
                File.Copy(fichier, Path.Combine(destination, Path.GetFileName(fichier)));
            foreach (var dossier in Directory.GetDirectories(source))
                if (Path.GetFileName(dossier) != "App_Data")
                    Copier(dossier, Path.Combine(destination, Path.GetFileName(dossier)));
        }
    }

    /// <summary>
    /// xUnit gives all test classes in the "Hote" collection one shared HoteFixture and does not
    /// run them in parallel with each other; they share the session, the licence store and the
    /// settings.
    /// </summary>
    [CollectionDefinition("Hote")]
    public sealed class HoteCollection : ICollectionFixture<HoteFixture>
    {
    }
}
