/*
 * Loads the site settings from Settings\Default.xml under the application root into properties,
 * writes them back on demand, and produces Styles\CustomColor.css by filling four colours into a
 * template. The constructor reads the file, optionally with the project list. When the file holds
 * only the _Modern colour keys, it regenerates the stylesheet and saves at once, so the standard
 * colour keys exist from then on. Reading and saving share one static lock, and stylesheet
 * generation has its own. Every path is resolved through HttpContext.Current, so these methods
 * need a current HTTP request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml.Linq;

namespace Center.Classes
{
    /// <summary>
    /// Each instance keeps its own copy of the values. Property changes reach the file only through
    /// Sauver, and reach the stylesheet only through GenererCustomCss.
    /// </summary>
    public sealed class Parametrage
    {
        /// <summary>The folder of the users' documents and of the site's own images.</summary>
        public const string CheminRepository = "~/Repository";

        /// <summary>The logo, under CheminRepository.</summary>
        public const string NameLogo = "/Images/logo.png";

        /// <summary>The folder of the banner and page images chosen in the settings, under CheminRepository.</summary>
        public const string CheminImagesPersonnaliseesSite = "/Images/";

        /// <summary>
        /// Equals CheminRepository followed by CheminImagesPersonnaliseesSite ("~/Repository" +
        /// "/Images/"), but it is a separate literal, so editing one does not change the other.
        /// </summary>
        public const string CheminImagesSite = "~/Repository/Images/";

        /// <summary>A file that a diffusion folder may hold and that is not a document.</summary>
        public const string FichierDiffusionCache = "Thumbs.db";

        /// <summary>
        /// Static, so Read and Sauver are serialised across all instances in this process, and a
        /// load cannot run while another instance is saving.
        /// </summary>
        private static readonly object LockSauver = new object();
        /// <summary>
        /// Guards only the template-to-CSS rewrite and is separate from LockSauver, so it does not
        /// wait on settings file access.
        /// </summary>
        private static readonly object LockCustomCss = new object();

        /// <summary>
        /// Filled only by Read when isLireListProjet is true; otherwise it stays an empty list.
        /// </summary>
        public List<Projet> Projets { get; private set; }
        public bool IsAfficherListeProjet { get; set; }
        public bool IsAfficherDiffusionVide { get; set; }
        public bool IsAfficherReportingVide { get; set; }
        public bool IsAfficherLogo { get; set; }
        public bool IsAfficherBanniere { get; set; }
        public bool IsAfficherImagePage { get; set; }
        public bool IsAfficherImageBody { get; set; }
        public bool IsAfficherXMLGraphique { get; set; }
        public bool IsModeDebug { get; set; }
        public bool IsAfficherLangueEspagnol { get; set; }
        public string CouleurPrincipaleRemplissage { get; set; }
        public string CouleurPrincipaleContenu { get; set; }
        public string CouleurSecondaireRemplissage { get; set; }
        public string CouleurSecondaireContenu { get; set; }
        public string Password { get; set; }
        public string CustomTitle { get; set; }

        public string ImageBanniere { get; set; }
        public string ImagePage { get; set; }
        public string ImageBody { get; set; }
        /// <summary>
        /// The three repetition counts fall back to 0 when the element is missing or is not an
        /// integer.
        /// </summary>
        public int RepetitionImageBanniere { get; set; }
        public int RepetitionImagePage { get; set; }
        public int RepetitionImageBody { get; set; }

        /// <summary>
        /// Le fichier de paramétrage
        /// </summary>
        private static string GetFileName()
        {
            // MapPath("~/") normally ends with a separator, so the relative part is appended with
            // no extra backslash.
            var path = HttpContext.Current.Server.MapPath("~/") + @"Settings\Default.xml";
            return path;
        }

        /// <summary>
        /// Le fichier CustomCss Source Template
        /// </summary>
        private static string GetFileCustomCssName()
        {
            // The template carries string.Format placeholders that GenererCustomCss fills with the
            // four colours.
            var path = HttpContext.Current.Server.MapPath("~/") + @"Styles\CustomColor.template";
            return path;
        }

        /// <summary>
        /// Le fichier CustomCss Généré à la vollée
        /// </summary>
        private static string GetFileCustomCssGenerateName()
        {
            var path = HttpContext.Current.Server.MapPath("~/") + @"Styles\CustomColor.css";
            return path;
        }

        /// <summary>
        /// Updates the first child with this name, or appends a new one, so files lacking newer
        /// keys gain them on save.
        /// </summary>
        private void SetValue(string value, string nodeName, XElement nodeRoot)
        {
            var newNode = nodeRoot.Element(nodeName);
            if (newNode == null)
            {
                newNode = new XElement(nodeName, value);
                nodeRoot.Add(newNode);
            }
            else
            {
                newNode.Value = value;
            }
        }

        /// <summary>
        /// Lire le fichier et charger les settings
        /// </summary>
        private bool Read(bool isLireListProjet)
        {
            // Fills every property from the file and returns whether only the _Modern colour keys
            // were present.
            XElement root;
            bool bvalue;
            bool isCouleurModern = false;
            int ivalue;
            lock (LockSauver)
            {
                var xeSettings = XDocument.Load(GetFileName());
                root = xeSettings.Element("Settings");
                // These four elements are read without a null check, so a missing one throws
                // NullReferenceException; only an unparsable value falls back to true.
                Password = root.Element("Password").Value;

                if (bool.TryParse(root.Element("IsAfficherListeProjet").Value, out bvalue))
                    IsAfficherListeProjet = bvalue;
                else
                    IsAfficherListeProjet = true;

                if (bool.TryParse(root.Element("IsAfficherDiffusionVide").Value, out bvalue))
                    IsAfficherDiffusionVide = bvalue;
                else
                    IsAfficherDiffusionVide = true;

                if (bool.TryParse(root.Element("IsAfficherReportingVide").Value, out bvalue))
                    IsAfficherReportingVide = bvalue;
                else
                    IsAfficherReportingVide = true;

                // From here the elements are optional, and a missing or unparsable value gets a
                // default: true for the logo, false for the other flags.
                if (root.Element("IsAfficherLogo") != null && bool.TryParse(root.Element("IsAfficherLogo").Value, out bvalue))
                    IsAfficherLogo = bvalue;
                else
                    IsAfficherLogo = true;

                if (root.Element("IsAfficherBanniere") != null && bool.TryParse(root.Element("IsAfficherBanniere").Value, out bvalue))
                    IsAfficherBanniere = bvalue;
                else
                    IsAfficherBanniere = false;

                if (root.Element("IsAfficherImagePage") != null && bool.TryParse(root.Element("IsAfficherImagePage").Value, out bvalue))
                    IsAfficherImagePage = bvalue;
                else
                    IsAfficherImagePage = false;

                if (root.Element("IsAfficherImageBody") != null && bool.TryParse(root.Element("IsAfficherImageBody").Value, out bvalue))
                    IsAfficherImageBody = bvalue;
                else
                    IsAfficherImageBody = false;

                if (root.Element("IsAfficherXMLGraphique") != null && bool.TryParse(root.Element("IsAfficherXMLGraphique").Value, out bvalue))
                    IsAfficherXMLGraphique = bvalue;
                else
                    IsAfficherXMLGraphique = false;

                if (root.Element("IsModeDebug") != null && bool.TryParse(root.Element("IsModeDebug").Value, out bvalue))
                    IsModeDebug = bvalue;
                else
                    IsModeDebug = false;

                if (root.Element("IsAfficherLangueEspagnol") != null && bool.TryParse(root.Element("IsAfficherLangueEspagnol").Value, out bvalue))
                    IsAfficherLangueEspagnol = bvalue;
                else
                    IsAfficherLangueEspagnol = false;

                // True only if both _Modern keys exist and all four standard colour keys are
                // absent. Example: a file with just the two _Modern keys gives true; adding
                // CouleurSecondaireContenu gives false, and the _Modern values are then ignored.
                isCouleurModern = root.Element("CouleurPrincipaleRemplissage_Modern") != null
                                   && root.Element("CouleurPrincipaleContenu_Modern") != null
                                   && root.Element("CouleurPrincipaleRemplissage") == null
                                   && root.Element("CouleurPrincipaleContenu") == null
                                   && root.Element("CouleurSecondaireRemplissage") == null
                                   && root.Element("CouleurSecondaireContenu") == null;


                // Couleurs Modern
                if (isCouleurModern && root.Element("CouleurPrincipaleRemplissage_Modern") != null)
                    CouleurPrincipaleRemplissage = root.Element("CouleurPrincipaleRemplissage_Modern").Value;
                else
                    CouleurPrincipaleRemplissage = root.Element("CouleurPrincipaleRemplissage") == null ? "#303C55" : root.Element("CouleurPrincipaleRemplissage").Value;

                // Outside the modern case, each primary colour uses its standard element or the
                // default, and these defaults match ResetColor.
                if (isCouleurModern && root.Element("CouleurPrincipaleContenu_Modern") != null)
                    CouleurPrincipaleContenu = root.Element("CouleurPrincipaleContenu_Modern").Value;
                else
                    CouleurPrincipaleContenu = root.Element("CouleurPrincipaleContenu") == null ? "#FFFFFF" : root.Element("CouleurPrincipaleContenu").Value;

                // Couleurs Standard
                CouleurSecondaireRemplissage = root.Element("CouleurSecondaireRemplissage") == null ? "#336600" : root.Element("CouleurSecondaireRemplissage").Value;
                // The secondary colours have no _Modern variant and always come from the standard
                // keys or the defaults.
                CouleurSecondaireContenu = root.Element("CouleurSecondaireContenu") == null ? "#FFFFFF" : root.Element("CouleurSecondaireContenu").Value;


                // Missing image names and title become empty strings, which Sauver later writes
                // back as empty elements.
                ImageBanniere = root.Element("ImageBanniere") == null ? string.Empty : root.Element("ImageBanniere").Value;
                ImagePage = root.Element("ImagePage") == null ? string.Empty : root.Element("ImagePage").Value;
                ImageBody = root.Element("ImageBody") == null ? string.Empty : root.Element("ImageBody").Value;
                CustomTitle = root.Element("CustomTitle") == null ? string.Empty : root.Element("CustomTitle").Value;

                if (root.Element("RepetitionImageBanniere") != null && int.TryParse(root.Element("RepetitionImageBanniere").Value, out ivalue))
                    RepetitionImageBanniere = ivalue;
                else
                    RepetitionImageBanniere = 0;

                if (root.Element("RepetitionImagePage") != null && int.TryParse(root.Element("RepetitionImagePage").Value, out ivalue))
                    RepetitionImagePage = ivalue;
                else
                    RepetitionImagePage = 0;

                if (root.Element("RepetitionImageBody") != null && int.TryParse(root.Element("RepetitionImageBody").Value, out ivalue))
                    RepetitionImageBody = ivalue;
                else
                    RepetitionImageBody = 0;

                // With the flag set, ListProjet is required, and each child needs an
                // AssemblyQualifiedName attribute and a MySystem element, or the read throws.
                // Entries are appended without clearing, which relies on Read being called only
                // from the constructor.
                if (isLireListProjet)
                {
                    var xeListProjet = root.Element("ListProjet");
                    foreach (var xeProjet in xeListProjet.Elements())
                    {
                        Projets.Add(new Projet(xeProjet.Attribute("AssemblyQualifiedName").Value, xeProjet.Element("MySystem").Value));
                    }
                }
            }
            return isCouleurModern;
        }

        /// <summary>
        /// Création d'un nouveau Paramétrage
        /// </summary>
        /// <param name="isLireListProjet"></param>
        internal Parametrage(bool isLireListProjet)
        {
            // Created before Read because Read adds projects to it.
            Projets = new List<Projet>();

            var isCouleurModern = Read(isLireListProjet);

            // In the modern-only case the stylesheet is rebuilt from the colours just read. Sauver
            // then writes the four standard colour elements, so the next load finds them and
            // isCouleurModern is false; the _Modern elements remain in the file.
            if (isCouleurModern)
            {
                GenererCustomCss();
                Sauver();
            }
        }

        /// <summary>
        /// Sauver une nouvelle valeur au setting
        /// </summary>
        public void Sauver()
        {
            // Reloads the file instead of reusing a loaded document, so elements this method does
            // not touch (ListProjet, the _Modern keys) survive. Every listed key gets this
            // instance's value, so when two instances save in turn, the later one wins.
            lock (LockSauver)
            {
                var xeSettings = XDocument.Load(GetFileName());
                var root = xeSettings.Element("Settings");

                // The first four elements must already exist, or this throws
                // NullReferenceException. IsAfficherLangueEspagnol is never written, so its
                // element keeps whatever the file holds.
                var xePassword = root.Element("Password");
                xePassword.Value = Password;

                var xeIsAfficherMessagesAccueil = root.Element("IsAfficherListeProjet");
                xeIsAfficherMessagesAccueil.Value = IsAfficherListeProjet.ToString();

                var xeIsAfficherDiffusionVide = root.Element("IsAfficherDiffusionVide");
                xeIsAfficherDiffusionVide.Value = IsAfficherDiffusionVide.ToString();

                var xeIsAfficherReportingVide = root.Element("IsAfficherReportingVide");
                xeIsAfficherReportingVide.Value = IsAfficherReportingVide.ToString();

                // bool.ToString gives "True" or "False", which bool.TryParse in Read accepts back.
                SetValue(IsAfficherLogo.ToString(), "IsAfficherLogo", root);
                SetValue(CouleurPrincipaleRemplissage, "CouleurPrincipaleRemplissage", root);
                SetValue(CouleurPrincipaleContenu, "CouleurPrincipaleContenu", root);
                SetValue(CouleurSecondaireRemplissage, "CouleurSecondaireRemplissage", root);
                SetValue(CouleurSecondaireContenu, "CouleurSecondaireContenu", root);
                SetValue(CustomTitle, "CustomTitle", root);

                SetValue(IsAfficherBanniere.ToString(), "IsAfficherBanniere", root);
                SetValue(ImageBanniere, "ImageBanniere", root);

                SetValue(IsAfficherImagePage.ToString(), "IsAfficherImagePage", root);
                SetValue(ImagePage, "ImagePage", root);

                SetValue(IsAfficherImageBody.ToString(), "IsAfficherImageBody", root);
                SetValue(ImageBody, "ImageBody", root);

                SetValue(RepetitionImageBanniere.ToString(), "RepetitionImageBanniere", root);
                SetValue(RepetitionImagePage.ToString(), "RepetitionImagePage", root);
                SetValue(RepetitionImageBody.ToString(), "RepetitionImageBody", root);
                SetValue(IsAfficherXMLGraphique.ToString(), "IsAfficherXMLGraphique", root);
                SetValue(IsModeDebug.ToString(), "IsModeDebug", root);

                xeSettings.Save(GetFileName());
            }
        }

        /// <summary>
        /// Crérer le fichier de style à la vollée avant l'exécution
        /// </summary>
        public void GenererCustomCss()
        {
            lock (LockCustomCss)
            {
                // The whole template goes through string.Format with {0} primary fill, {1} primary
                // content, {2} secondary fill and {3} secondary content. Literal CSS braces must
                // therefore be doubled in the template, or a FormatException is thrown.
                var fileAModifier = File.ReadAllText(GetFileCustomCssName());

                fileAModifier = string.Format(fileAModifier, CouleurPrincipaleRemplissage, CouleurPrincipaleContenu,
                    CouleurSecondaireRemplissage, CouleurSecondaireContenu);

                // Replaces the generated file entirely on each call.
                File.WriteAllText(GetFileCustomCssGenerateName(), fileAModifier);
            }
        }

        /// <summary>
        /// Remettre les couleurs par défaut
        /// </summary>
        public void ResetColor()
        {
            // Changes only the properties, and the values match Read's defaults. GenererCustomCss
            // and Sauver must still be called to apply and keep them.
            CouleurPrincipaleRemplissage = "#303C55";
            CouleurPrincipaleContenu = "#FFFFFF";
            CouleurSecondaireRemplissage = "#336600";
            CouleurSecondaireContenu = "#FFFFFF";
        }
    }

    /// <summary>
    /// Immutable pair built by Read from a ListProjet child: Nom holds its AssemblyQualifiedName
    /// attribute and MySystem holds its MySystem element text.
    /// </summary>
    public sealed class Projet
    {
        private readonly string _nom;
        private readonly string _mySystem;

        public Projet(string nom, string mysystem)
        {
            _nom = nom;
            _mySystem = mysystem;
        }

        public string Nom
        {
            get { return _nom; }
        }

        public string MySystem
        {
            get { return _mySystem; }
        }
    }
}
