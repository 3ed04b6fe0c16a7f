// Stand-in for the report engine's report units (mrPage, mrReport, mrMoteurDimension,
// mrFormatCellule, mrChampReport, mrChampBI, mrFusion, mrTaille, mrCouleur, mrRangeWeb,
// mrFiltreReport, mrGenerateurEnregistrementList). Only an engine computes a report's query,
// crosstabs, merges and formats: here the reports, tables and records are empty, of the right
// types, so that the site's code runs through. Only the members that the site calls.
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl;
using mrComponent;

namespace mrPage
{
    public class TmrPage : ImrNomme
    {
        public TmrPage(object owner, string nom)
        {
            MyOwner = owner;
            Nom = nom;
        }

        public object MyOwner { get; }

        public string Nom { get; }

        public string Libelle => Nom;

        public bool IsEntete => false;

        public bool IsVisible => true;

        public bool IsCentPourcent => false;

        public int NombreLigne => 0;

        public int NombreColonne => 0;

        public string CouleurFondHTML => string.Empty;

        public string ImageFond => string.Empty;

        public mrConstante.TAlignementHorzType ImageFondAlignHorz => mrConstante.TAlignementHorzType.Gauche;

        public mrConstante.TAlignementVertType ImageFondAlignVert => mrConstante.TAlignementVertType.Haut;

        public mrConstante.TRepetitionType ImageFondRepetition => mrConstante.TRepetitionType.repeter;

        public string StyleCSS => string.Empty;

        public mrReport.TmrReportList mrReportList { get; } = new mrReport.TmrReportList();

        public mrFusion.TmrFusionList mrFusionList { get; } = new mrFusion.TmrFusionList();

        public mrTaille.TmrTailleList mrTailleLigneList { get; } = new mrTaille.TmrTailleList();

        public mrTaille.TmrTailleList mrTailleColonneList { get; } = new mrTaille.TmrTailleList();
    }

    public class TmrPageList : TmrListNommee<TmrPage>
    {
    }
}

namespace mrReport
{
    public class TmrMatriceCellule
    {
        public bool mrHasGraphique => false;
    }

    public class TmrFiltre
    {
        private int FNumero;

        public string NouveauNomGroupe() => "Groupe" + (++FNumero);
    }

    /// <summary>A report of a page. The stand-in computes nothing: its tables are empty.</summary>
    public class TmrReport : ImrNomme
    {
        public TmrReport(object owner, object list, string nom)
        {
            MyOwner = owner;
            List = list;
            Nom = nom;
        }

        public object MyOwner { get; }

        public object List { get; }

        public string Nom { get; }

        public object mrModele { get; } = new object();

        public mrConstante.TReportType ReportType => mrConstante.TReportType.GRILLE_NATIVE;

        public string Titre => Nom;

        public bool AfficherTitre => true;

        public bool IsVisible => true;

        public int NbEnregistrementMaximum => 0;

        public int SiPlusDeNEnregistrementParPage => 0;

        public bool IsRenvoyerLesLibellesAChaqueSautDePage => false;

        public bool DynamiquePagination => false;

        public bool Exclusif => false;

        public string ModeGestionDesColonnes => string.Empty;

        public bool IsDetail => false;

        public bool IsMaitre => false;

        public bool IsVider { get; set; }

        public TmrMatriceCellule mrMatriceCellule { get; } = new TmrMatriceCellule();

        public mrConstante.TChampType TypageCondition => mrConstante.TChampType.Texte;

        public string ValeurDefautCondition => string.Empty;

        public string ValeurDefautConditionInter => string.Empty;

        public string ValeurDefautAffiche => string.Empty;

        public List<string> ValeurSelectionned { get; } = new List<string>();

        public TStringList NomFeuilleDetailList { get; } = new TStringList();

        public TmrFiltre mrFiltreWhere { get; } = new TmrFiltre();

        public TmrFiltre mrFiltreHaving { get; } = new TmrFiltre();

        public string Horodater() => System.DateTime.Now.ToString("G");

        public string Commentaire(int a, int b, int c, int d, string texte, bool e, bool f, bool g) => string.Empty;

        public void AjouterValeurSelectionned(string valeur, mrConstante.TChampType type) => ValeurSelectionned.Add(valeur);

        public bool IsUtiliseCondition(string condition) => false;

        public void InitialiserFormat(mrFormatCellule.TmrFormatCellule[] formats, mrConstante.TFormatType type)
        {
        }

        public mrMoteurDimension.TmrTableauSimple[] CreerReport(bool isVider) => new mrMoteurDimension.TmrTableauSimple[0];

        public void MergerLigne(mrProjetWeb.TmrTableurWeb tableur, mrMoteurDimension.TmrIndexList a, mrMoteurDimension.TmrIndexList b,
            mrMoteurDimension.TmrTableauSimple tableau, int c, int? d, int? e, int f, int g, bool h, bool i)
        {
        }

        public void MergerColonne(mrProjetWeb.TmrTableurWeb tableur, mrMoteurDimension.TmrIndexList a, mrMoteurDimension.TmrIndexList b,
            mrMoteurDimension.TmrTableauSimple tableau, int c, int? d, int? e, int f, int g, int h, bool i, bool j)
        {
        }

        public bool GetIsDecalageLibelleColonne() => false;

        public mrFormatCellule.TmrFormatCellule get_mrFormatReportArray(mrFormatCellule.TDispositionCelluleType disposition)
            => new mrFormatCellule.TmrFormatCellule();

        public void RecupererValeur(mrProjetWeb.TmrTableurWeb tableur)
        {
        }

        public void InitialiserFiltreDetail(TmrReport detail)
        {
        }

        public mrFiltreReport.TmrFiltreReportGroupe CreerNouveauFiltreRacine(bool isWhere) => new mrFiltreReport.TmrFiltreReportGroupe(this, null, string.Empty);

        public void Zoom_CreerFiltre(mrMoteurDimension.TmrEnregistrement enregistrement, TmrReport detail,
            mrFiltreReport.TmrFiltreReportGroupe where, mrFiltreReport.TmrFiltreReportGroupe having)
        {
        }

        public void CreerVariantFiltreRuptureAlerte(out object parametre, out mrMoteurDimension.TmrTableauSimple tableau, mrMoteurDimension.TmrTableauSimple source)
        {
            parametre = null;
            tableau = source;
        }

        public void ChargerViaCommentaire(object a, string commentaire, bool b, bool c, object d, object e, object f)
        {
        }
    }

    public class TmrReportList : TmrListNommee<TmrReport>
    {
    }
}

namespace mrFiltreReport
{
    public class TmrFiltreReportGroupe
    {
        public TmrFiltreReportGroupe(mrReport.TmrReport report, TmrFiltreReportGroupe parent, string nom)
        {
        }

        public List<TmrFiltreReportGroupe> mrFiltreList { get; } = new List<TmrFiltreReportGroupe>();
    }
}

namespace mrProjetWeb
{
    public class TmrTableurWeb
    {
        public TmrTableurWeb(mrReport.TmrReport report)
        {
        }

        public void SeConnecter(bool a, bool b, string c, int d)
        {
        }

        public void SeDeconnecter()
        {
        }

        public void Liberer()
        {
        }
    }
}

namespace mrGenerateurEnregistrementList
{
    public class TmrGenerateurEnregistrementList
    {
        public TmrGenerateurEnregistrementList(mrReport.TmrReport report)
        {
        }

        public mrMoteurDimension.TmrEnregistrementList GenererEnregistrementList(bool isTout) => new mrMoteurDimension.TmrEnregistrementList();

        public void Liberer()
        {
        }
    }
}

namespace mrMoteurDimension
{
    /// <summary>A record: its values, read from a comma text.</summary>
    public class TmrEnregistrement
    {
        private readonly List<string> FValeurs = new List<string>();

        public TmrEnregistrement(string commaText, object modele, mrReport.TmrReport report)
        {
            var liste = new TStringList();
            liste.DelimitedText = commaText;
            foreach (string valeur in liste)
                FValeurs.Add(valeur);
        }

        public TmrModele mrModele { get; } = new TmrModele();

        public int Taille() => FValeurs.Count;

        public string get_Valeur(int index) => FValeurs[index];
    }

    public class TmrModele
    {
        public TmrRequete mrRequete { get; } = new TmrRequete();
    }

    public class TmrRequete
    {
        public TmrTableauRequete mrTableau { get; } = new TmrTableauRequete();
    }

    public class TmrTableauRequete
    {
        public TmrEnregistrementsRequete Enregistrements(bool isFiltre) => new TmrEnregistrementsRequete();
    }

    public class TmrEnregistrementsRequete
    {
        public IEnumerable<TmrLigneRequete> Enu() => Enumerable.Empty<TmrLigneRequete>();
    }

    public class TmrLigneRequete
    {
        public List<TmrValeur> mrValeurs { get; } = new List<TmrValeur>();
    }

    public class TmrValeur
    {
        public string Valeur { get; set; }
    }

    public class TmrEnregistrementList : TmrList<TmrEnregistrement>
    {
    }

    public class TmrIndex
    {
        public int Index { get; set; }
    }

    public class TmrIndexList : TmrList<TmrIndex>
    {
    }

    /// <summary>A cell of a computed table.</summary>
    public class TmrCellule
    {
        public mrFormatCellule.TDispositionCelluleType Emplacement { get; set; }

        public string Valeur { get; set; }

        public bool IsAlerte1Enabled { get; set; }

        public bool IsAlerte2Enabled { get; set; }

        public bool IsAlerte3Enabled { get; set; }

        public mrChampReport.TmrChampReport mrChamp { get; set; }

        public TmrEnregistrement mrEnregistrement { get; set; }

        public int mrIndiceDimensionUnique { get; set; }
    }

    /// <summary>A computed table: the stand-in's tables have no cell.</summary>
    public class TmrTableauSimple
    {
        public int CountRupture => 0;

        public int GetHauteur(bool isAvecEntete) => 0;

        public int GetLargeur(bool isAvecEntete) => 0;

        public int? GetHauteurColonne(bool isAvecEntete) => 0;

        public int? GetLargeurLigne(bool isAvecEntete) => 0;

        public TmrCellule get_Cellule(int ligne, int colonne) => null;

        public string get_ValeurRupture(int index) => string.Empty;

        public mrFusion.TmrFusionList mrFusionList { get; } = new mrFusion.TmrFusionList();
    }
}

namespace mrFormatCellule
{
    public enum TDispositionCelluleType
    {
        mrDispositionCelluleNone,
        dcAutre,
        dcCA,
        dcCP,
        dcLA,
        dcLP,
        dcLAndLA,
        dcLPAndLA,
        dcPointAndLA,
        dcPointAndLP,
        celluleCaractere,
        celluleCaractereChamp,
        celluleChamp,
        MetierCarteValeur,
        MetierCarteBordureCorrespondance,
    }

    /// <summary>A cell format; the stand-in's formats are the defaults.</summary>
    public class TmrFormatCellule
    {
        public bool IsActif => false;

        public string CouleurFondHTML => string.Empty;

        public bool IsAucuneCouleurFondHTML => true;

        public string CouleurPoliceHTML => string.Empty;

        public string NomPolice => string.Empty;

        public int TaillePolice => 0;

        public bool IsItalique => false;

        public bool? IsGras => false;

        public bool? IsBarre => false;

        public bool? IsSouligne => false;

        public int DegreOrientation => 0;

        public bool IsBordureActive => false;

        public string CouleurBordureHTML => string.Empty;

        public mrConstante.TAlignementHorzType AlignementHorizontal => mrConstante.TAlignementHorzType.Standard;

        public mrConstante.TAlignementVertType AlignementVertical => mrConstante.TAlignementVertType.Haut;

        public mrConstante.TOrientationType Orientation => mrConstante.TOrientationType.From_Left_To_Right;

        public mrConstante.TEpaisseurBordureType BordureInterneHorizontal => mrConstante.TEpaisseurBordureType.Aucune;

        public mrConstante.TEpaisseurBordureType BordureInterneVertical => mrConstante.TEpaisseurBordureType.Aucune;

        public mrConstante.TEpaisseurBordureType BordureDroite => mrConstante.TEpaisseurBordureType.Aucune;

        public mrConstante.TEpaisseurBordureType BordureGauche => mrConstante.TEpaisseurBordureType.Aucune;

        public mrConstante.TEpaisseurBordureType BordureHaut => mrConstante.TEpaisseurBordureType.Aucune;

        public mrConstante.TEpaisseurBordureType BordureBas => mrConstante.TEpaisseurBordureType.Aucune;

        public TmrMasque mrMasque => null;

        public mrRangeWeb.TmrRange mrRange { get; } = new mrRangeWeb.TmrRangeWeb();
    }

    public class TmrMasque
    {
        public string MasqueNatif => string.Empty;
    }

    public class TmrAlerte
    {
        public bool IsActif => false;

        public string Valeur1 => string.Empty;

        public string Valeur2 => string.Empty;

        public mrConstante.TOperateurAlerte Operateur => mrConstante.TOperateurAlerte.Egal;

        public TmrFormatCellule Format { get; } = new TmrFormatCellule();
    }
}

namespace mrRangeWeb
{
    public class TmrRange
    {
    }

    public class TmrRangeWeb : TmrRange
    {
        public mrFusion.TmrFusionList mrMergeList { get; } = new mrFusion.TmrFusionList();
    }
}

namespace mrChampReport
{
    public class TmrChampReport
    {
        public bool IsChecked => false;

        public bool MasquerLaColonneLigneSiVide => false;

        public mrFormatCellule.TmrAlerte Alerte1 { get; } = new mrFormatCellule.TmrAlerte();

        public mrFormatCellule.TmrAlerte Alerte2 { get; } = new mrFormatCellule.TmrAlerte();

        public mrFormatCellule.TmrAlerte Alerte3 { get; } = new mrFormatCellule.TmrAlerte();

        public string UniqueID() => string.Empty;
    }

    public class TmrChampReportList : TmrList<TmrChampReport>
    {
    }
}

namespace mrChampBI
{
    public class TmrChampBI : mrChampReport.TmrChampReport
    {
        public bool IsVisible => false;
    }
}

namespace mrFusion
{
    /// <summary>A merged range of cells.</summary>
    public class TmrFusion
    {
        public int PremiereLigne { get; set; }

        public int PremiereColonne { get; set; }

        public int DerniereLigne { get; set; }

        public int DerniereColonne { get; set; }

        public TmrFusion Clone() => (TmrFusion)MemberwiseClone();
    }

    public class TmrFusionList : TmrList<TmrFusion>
    {
    }
}

namespace mrTaille
{
    public class TmrTaille
    {
        public int Taille { get; set; }
    }

    public class TmrTailleList : TmrList<TmrTaille>
    {
    }
}

namespace mrCouleur
{
    public class TmrCouleur
    {
        private string FHtml = string.Empty;

        public string HTML() => FHtml;
    }

    public class TmrCouleurList : TmrList<TmrCouleur>
    {
    }
}
