// Stand-in for the report engine's project units (mrProjetWeb, mrLogin, mrUtilisateur,
// mrReporting, mrDestinataire): a project is read from its MySystem.ini file (README: "Project
// format of the engine stand-in"). Only the members that the site calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using mrComponent;

namespace mrProjetWeb
{
    /// <summary>An INI file: sections of key=value lines, kept in order.</summary>
    internal sealed class FichierIni
    {
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Sections = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public static FichierIni Lire(string chemin)
        {
            var ini = new FichierIni();
            Dictionary<string, string> courante = null;
            foreach (var brute in File.ReadAllLines(chemin))
            {
                var ligne = brute.Trim();
                if (ligne.Length == 0 || ligne.StartsWith(";"))
                    continue;
                if (ligne.StartsWith("[") && ligne.EndsWith("]"))
                {
                    courante = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    ini.Sections.Add(new KeyValuePair<string, Dictionary<string, string>>(ligne.Substring(1, ligne.Length - 2), courante));
                }
                else if (courante != null && ligne.IndexOf('=') > 0)
                    courante[ligne.Substring(0, ligne.IndexOf('=')).Trim()] = ligne.Substring(ligne.IndexOf('=') + 1).Trim();
            }
            return ini;
        }

        public void Ecrire(string chemin)
        {
            var lignes = new List<string>();
            foreach (var section in Sections)
            {
                lignes.Add("[" + section.Key + "]");
                lignes.AddRange(section.Value.Select(v => v.Key + "=" + v.Value));
                lignes.Add(string.Empty);
            }
            File.WriteAllLines(chemin, lignes);
        }

        /// <summary>The sections named "prefix:name", with their name.</summary>
        public IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Prefixees(string prefixe)
        {
            return Sections.Where(s => s.Key.StartsWith(prefixe + ":", StringComparison.OrdinalIgnoreCase))
                .Select(s => new KeyValuePair<string, Dictionary<string, string>>(s.Key.Substring(prefixe.Length + 1), s.Value));
        }

        public Dictionary<string, string> Section(string nom)
        {
            return Sections.FirstOrDefault(s => string.Equals(s.Key, nom, StringComparison.OrdinalIgnoreCase)).Value
                ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public static string Valeur(Dictionary<string, string> section, string cle)
        {
            string valeur;
            return section.TryGetValue(cle, out valeur) ? valeur : string.Empty;
        }

        public static bool Booleen(Dictionary<string, string> section, string cle)
        {
            bool valeur;
            return bool.TryParse(Valeur(section, cle), out valeur) && valeur;
        }
    }

    /// <summary>A project opened on its MySystem folder; its file is MySystem.ini in that folder.</summary>
    public class TmrProjetWeb
    {
        public TmrProjetWeb(object owner, mrLogin.TmrLogin login, object parent, string motDePasse, string cheminMySystem)
        {
            CheminMySystem = cheminMySystem;
        }

        public string Nom { get; set; }

        public string CheminMySystem { get; set; }

        public bool IsEmbedded { get; set; }

        public bool? IsAutoriserPostCenter { get; private set; }

        public TStringList AttributList { get; } = new TStringList();

        public global::mrUtilisateur.TmrUtilisateur mrUtilisateur { get; set; }

        public global::mrUtilisateur.TmrUtilisateurList mrUtilisateurList { get; } = new global::mrUtilisateur.TmrUtilisateurList();

        public mrReporting.TmrReportingList mrReportingList { get; } = new mrReporting.TmrReportingList();

        public CultureInfo FormatSettings { get; private set; } = CultureInfo.GetCultureInfo("fr-FR");

        private string FichierProjet => CheminMySystem + mrConstante.Units.mrConstante.mrConstante_FICHIERPROJET;

        public void DefinirFormatSettingsUSA() => FormatSettings = CultureInfo.GetCultureInfo("en-US");

        public void DefinirFormatSettingsGB() => FormatSettings = CultureInfo.GetCultureInfo("en-GB");

        public void DefinirFormatSettingsFrancais() => FormatSettings = CultureInfo.GetCultureInfo("fr-FR");

        /// <summary>Reads the [Projet] section: IsAutoriserPostCenter and the attribute names.</summary>
        public void ChargerPropriete()
        {
            var projet = FichierIni.Lire(FichierProjet).Section("Projet");
            IsAutoriserPostCenter = FichierIni.Booleen(projet, "IsAutoriserPostCenter");
            AttributList.Delimiter = ',';
            AttributList.DelimitedText = FichierIni.Valeur(projet, "Attributs");
        }

        /// <summary>Reads the [Utilisateur:name] sections; false when the file cannot be read.</summary>
        public bool ChargerUtilisateurList(bool isComplet, bool isOKSiDemoInactif)
        {
            FichierIni ini;
            try
            {
                ini = FichierIni.Lire(FichierProjet);
            }
            catch (IOException)
            {
                return false;
            }
            var projet = ini.Section("Projet");
            mrUtilisateurList.Vider();
            mrUtilisateurList.IsActiveDirectory = FichierIni.Booleen(projet, "IsActiveDirectory");
            mrUtilisateurList.IsWinNT = FichierIni.Booleen(projet, "IsWinNT");
            mrUtilisateurList.NomDomaine = FichierIni.Valeur(projet, "NomDomaine");
            foreach (var section in ini.Prefixees("Utilisateur"))
                mrUtilisateurList.Add(new global::mrUtilisateur.TmrUtilisateur(section.Key, section.Value));
            return true;
        }

        /// <summary>Reads the [Reporting:name] sections.</summary>
        public void ChargerReportingList()
        {
            mrReportingList.Vider();
            foreach (var section in FichierIni.Lire(FichierProjet).Prefixees("Reporting"))
                mrReportingList.Add(new mrReporting.TmrReporting(this, section.Key, section.Value));
        }

        /// <summary>Loads what the current user sees: the properties and the reportings.</summary>
        public void ChargerToutWeb()
        {
            ChargerPropriete();
            ChargerReportingList();
        }

        /// <summary>Writes the user list back into the project file, other sections unchanged.</summary>
        public void SauverUtilisateurList(global::mrUtilisateur.TmrUtilisateur utilisateur, bool isNouveau, bool isSauverFichier)
        {
            var ini = FichierIni.Lire(FichierProjet);
            ini.Sections.RemoveAll(s => s.Key.StartsWith("Utilisateur:", StringComparison.OrdinalIgnoreCase));
            foreach (global::mrUtilisateur.TmrUtilisateur u in mrUtilisateurList)
                ini.Sections.Add(new KeyValuePair<string, Dictionary<string, string>>("Utilisateur:" + u.Nom, u.Ecrire()));
            ini.Ecrire(FichierProjet);
        }

        /// <summary>Replaces @Login and @Projet in a text by the current user and the project.</summary>
        public string InterpreterArobase(string texte)
        {
            return (texte ?? string.Empty).Replace("@Login", mrUtilisateur?.Nom ?? string.Empty).Replace("@Projet", Nom ?? string.Empty);
        }
    }

    /// <summary>Loads the display masks that web pages use.</summary>
    public class TmrHelperWeb
    {
        public void ChargerMasqueAffichageWeb()
        {
            mrMasque.Units.mrMasque.mrMasque_IsMasqueAffichageCharged = true;
        }
    }
}

namespace mrLogin
{
    public class TmrLogin
    {
    }
}

namespace mrUtilisateur
{
    /// <summary>A user or group of a project.</summary>
    public class TmrUtilisateur : ImrNomme
    {
        private readonly Dictionary<string, string> FSection;

        internal TmrUtilisateur(string nom, Dictionary<string, string> section)
        {
            FSection = section;
            Nom = nom;
            AttributList.Delimiter = ';';
            AttributList.DelimitedText = mrProjetWeb.FichierIni.Valeur(section, "Attributs");
        }

        public string Nom { get; }

        public string MotDePasseCrypte => mrProjetWeb.FichierIni.Valeur(FSection, "MotDePasse");

        public bool IsGroupe => mrProjetWeb.FichierIni.Booleen(FSection, "IsGroupe");

        public bool IsCenter => mrProjetWeb.FichierIni.Booleen(FSection, "IsCenter");

        public bool IsFromActiveDirectory => mrProjetWeb.FichierIni.Booleen(FSection, "IsActiveDirectory");

        public string Guid => mrProjetWeb.FichierIni.Valeur(FSection, "Guid");

        public bool IsComWeb { get; set; }

        public TStringList AttributList { get; } = new TStringList();

        public void ChangerMotDePasseCrypte(string motDePasseCrypte)
        {
            FSection["MotDePasse"] = motDePasseCrypte;
        }

        /// <summary>Adds the filters of the groups the user belongs to (none in the stand-in).</summary>
        public void RajouterFiltreUtilisateurParent()
        {
        }

        internal Dictionary<string, string> Ecrire()
        {
            AttributList.Delimiter = ';';
            FSection["Attributs"] = AttributList.DelimitedText;
            return FSection;
        }
    }

    public class TmrUtilisateurList : TmrListNommee<TmrUtilisateur>
    {
        public bool IsActiveDirectory { get; set; }

        public bool IsWinNT { get; set; }

        public string NomDomaine { get; set; }

        public new TmrUtilisateur GetByNom(string nom, object proprietaire = null) => base.GetByNom(nom, proprietaire);

        /// <summary>Drops the authorised-model lists (none in the stand-in).</summary>
        public void NettoyerModeleAutoriseList()
        {
        }
    }
}

namespace mrDestinataire
{
    public class TmrDestinataire : ImrNomme
    {
        public TmrDestinataire(string nom)
        {
            Nom = nom;
        }

        public string Nom { get; }
    }

    public class TmrDestinataireList : TmrListNommee<TmrDestinataire>
    {
    }
}

namespace mrReporting
{
    /// <summary>A reporting (workbook) of a project, with its pages.</summary>
    public class TmrReporting : ImrNomme
    {
        private static readonly string[] FormatsDate = { "yyyy-MM-dd" };

        internal TmrReporting(mrProjetWeb.TmrProjetWeb owner, string nom, Dictionary<string, string> section)
        {
            MyOwner = owner;
            Nom = nom;
            NomDossier = mrProjetWeb.FichierIni.Valeur(section, "Dossier");
            Proprietaire = mrProjetWeb.FichierIni.Valeur(section, "Proprietaire");
            FLibelle = mrProjetWeb.FichierIni.Valeur(section, "Libelle");
            DescriptionList.set_Values(GetIdLangue(), mrProjetWeb.FichierIni.Valeur(section, "Description"));
            IsPubliable = mrProjetWeb.FichierIni.Booleen(section, "IsPubliable");
            IsDebutPublication = LireDate(section, "DebutPublication", out FDebut);
            IsFinPublication = LireDate(section, "FinPublication", out FFin);
            foreach (var destinataire in mrProjetWeb.FichierIni.Valeur(section, "Destinataires").Split(','))
                if (destinataire.Trim().Length > 0)
                    mrDestinataireList.Add(new mrDestinataire.TmrDestinataire(destinataire.Trim()));
            foreach (var page in mrProjetWeb.FichierIni.Valeur(section, "Pages").Split(','))
                if (page.Trim().Length > 0)
                    mrPageList.Add(new mrPage.TmrPage(this, page.Trim()));
        }

        private readonly string FLibelle;
        private readonly DateTime FDebut;
        private readonly DateTime FFin;

        private static bool LireDate(Dictionary<string, string> section, string cle, out DateTime date)
        {
            return DateTime.TryParseExact(mrProjetWeb.FichierIni.Valeur(section, cle), FormatsDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        public object MyOwner { get; }

        public string Nom { get; }

        public string NomDossier { get; }

        public string Proprietaire { get; }

        public int mrLangue => 1;

        public TStringList DescriptionList { get; } = new TStringList();

        public string ErreurChargement => string.Empty;

        public bool IsPubliable { get; }

        public bool IsDebutPublication { get; }

        public bool IsFinPublication { get; }

        public TDateTime DateDebutPublication => new TDateTime(FDebut);

        public TDateTime DateFinPublication => new TDateTime(FFin);

        public mrDestinataire.TmrDestinataireList mrDestinataireList { get; } = new mrDestinataire.TmrDestinataireList();

        public mrPage.TmrPageList mrPageList { get; } = new mrPage.TmrPageList();

        public mrConstante.TPositionOngletToutesPages PositionOngletToutesPages => mrConstante.TPositionOngletToutesPages.Haut;

        public bool IsSansEntete => false;

        public bool IsMasquerOnglet => false;

        public bool IsMettreAJourReport => false;

        public bool IsResponsive => false;

        public bool IsActualisationAuto => false;

        public bool IsMasquerBorduresReports => false;

        public string GetLibelle(int langue) => string.IsNullOrEmpty(FLibelle) ? Nom : FLibelle;

        public string GetIdLangue() => "FR";

        public string FeuilleStyleCSSHTML() => string.Empty;

        /// <summary>Checks that the reporting is loaded (it is, once read from the project file).</summary>
        public void VerifierChargement()
        {
        }

        public void ChangerConditionEnValeurParDefaut(mrReport.TmrReport report)
        {
        }
    }

    public class TmrReportingList : TmrListNommee<TmrReporting>
    {
        public new TmrReporting GetByNom(string nom, object proprietaire = null) => base.GetByNom(nom, proprietaire);

        /// <summary>The page that holds a report, or null.</summary>
        public mrPage.TmrPage GetPageByReport(mrReport.TmrReport report)
        {
            return this.Cast<TmrReporting>().SelectMany(r => r.mrPageList.Cast<mrPage.TmrPage>())
                .FirstOrDefault(p => p.mrReportList.Cast<mrReport.TmrReport>().Contains(report));
        }
    }
}
