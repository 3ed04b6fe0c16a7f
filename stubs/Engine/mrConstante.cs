// Stand-in for the report engine's constants unit (mrConstante): only the types, values and
// members that the site names. Where callers spell one value in several ways, each spelling is
// the same value.
namespace mrConstante
{
    public enum TProduitType
    {
        Center,
        tpCenter = Center,
        pMyReportCenter = Center,
        ComWeb,
        TProduitType_CenterReportDotNet = ComWeb,
        MYREPORT,
    }

    public enum TAlignementHorzType
    {
        Standard,
        TAlignementHorz_AjustementStandard = Standard,
        Gauche,
        TAlignementHorz_AlignementGauche = Gauche,
        eAHGauche = Gauche,
        Centre,
        TAlignementHorz_AlignementCentre = Centre,
        Droite,
        TAlignementHorz_AlignementDroite = Droite,
        eAHDroite = Droite,
        Justifie,
        eAHJustifie = Justifie,
    }

    public enum TAlignementVertType
    {
        Haut,
        TAlignementVert_Haut = Haut,
        eAVHaut = Haut,
        Centre,
        TAlignementVert_CentreVertical = Centre,
        Bas,
        TAlignementVert_Bas = Bas,
        eAVBas = Bas,
    }

    public enum TEpaisseurBordureType
    {
        Aucune,
        TEpaisseurBordure_Aucune = Aucune,
        eEBSansBordure = Aucune,
        Fine,
        TEpaisseurBordure_Fine = Fine,
        eEBFine = Fine,
        Moyenne,
        TEpaisseurBordure_Moyenne = Moyenne,
        eEBMoyenne = Moyenne,
        Epaisse,
        TEpaisseurBordure_Epaisse = Epaisse,
        eEBLarge = Epaisse,
    }

    public enum TOrientationType
    {
        From_Left_To_Right,
        eRotation,
    }

    public enum TFormatType
    {
        Defaut,
        Date,
        DateIso,
        DateIso8,
        Heure,
        EntierPositif,
        EntierMilliers,
        Exposant,
        Fiche,
        Filtre,
        FiltreEt,
        LibelleChampDroite,
    }

    public enum TFormatageType
    {
        Aucun,
        Personnalise,
        Automatique,
    }

    public enum TPositionOngletToutesPages
    {
        Haut,
        Bas,
    }

    public enum TRepetitionType
    {
        repeter,
        repeter_x,
        repeter_y,
        repeter_xy,
    }

    public enum TReportType
    {
        GRILLE_NATIVE,
        ETAT,
        rtCrosstab,
    }

    public enum TChampType
    {
        Texte,
        Nombre,
        Date,
    }

    public enum TDimensionGraphiqueType
    {
        stType1,
        stType2,
        stType3,
    }

    public enum TGraphiqueSousType
    {
        Standard,
    }

    public enum TPositionLegendeType
    {
        Droite,
        Bas,
    }

    public enum TAlignementIndicateurType
    {
        indicateurColonne,
        indicateurLigne,
    }

    public enum TGraphiqueType
    {
        Aucun,
        Mixte,
    }

    public enum TOperateurAlerte
    {
        Egal,
        Different,
        PlusGrand,
        PlusGrandEgal,
        PlusPetit,
        PlusPetitEgal,
        Entre,
        PasEntre,
    }
}

namespace mrConstante.Units
{
    public static class mrConstante
    {
        /// <summary>The project file, in the project's MySystem folder.</summary>
        public const string mrConstante_FICHIERPROJET = "/MySystem.ini";

        /// <summary>The attribute that holds the login of a ComWeb user.</summary>
        public const string cLogin = "Login";

        /// <summary>The stand-in's own version.</summary>
        public static string GetVersion() => "0.1 (stand-in)";
    }
}
