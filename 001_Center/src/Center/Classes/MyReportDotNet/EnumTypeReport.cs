/*
 * Kinds of report zone; TypeReportExtension maps each to the string key shown in the trailing
 * comments.
 */
namespace Center.Classes.MyReportDotNet
{
    public enum EnumTypeReport
    {
        TableauCroise,//NomCadreDotNet="ZoneRapport"
        Listing,//NomCadreDotNet="ZoneListe"
        Cellule,//NomCadreDotNet="ZoneCelluleSimple"
        ListeDeroulante,//NomCadreDotNet="ZoneListeDeroulante"
        /// <summary>
        /// ZoneLibre and ZoneSurChamp use their own names as keys in TypeReportExtension.
        /// </summary>
        ZoneLibre,
        ZoneSurChamp,
        Invite,//NomCadreDotNet="ZoneSaisie"
        Camembert,//NomCadreDotNet="ZoneUtilitaire"
        Graphique,//NomCadreDotNet="ZoneGraphique"
        Jauge,//NomCadreDotNet="ZoneGraphiqueJauge"
        Titre,//NomCadreDotNet="ZoneTitre"
        /// <summary>
        /// These two have keys in ToValeurCle, but ConvertEnumTypeReportGrey does not accept them.
        /// </summary>
        TableauCroiseTcd,//NomCadreDotNet="ZoneRapportTcd"
        ListingTcd//NomCadreDotNet="ZoneListeTcd"

    }

}
