/*
 * Converts between EnumTypeReport and its string zone keys in both directions. ToValeurCle covers
 * all thirteen members. ConvertEnumTypeReportGrey recognises eleven keys, so a round trip works
 * for every member except the two Tcd ones. Both methods throw on values they do not map rather
 * than returning a default.
 */
using System;
using MyGlobal.Annexe;
namespace Center.Classes.MyReportDotNet
{
    public static class TypeReportExtension
    {
        /// <summary>
        /// Matching is exact and case-sensitive, e.g. "ZoneSaisie" gives Invite while "zonesaisie"
        /// throws.
        /// </summary>
        public static EnumTypeReport ConvertEnumTypeReportGrey(string valeur)
        {
            switch (valeur)
            {
                case "ZoneRapport":
                    return EnumTypeReport.TableauCroise;
                case "ZoneListe":
                    return EnumTypeReport.Listing;
                case "ZoneCelluleSimple":
                    return EnumTypeReport.Cellule;
                case "ZoneListeDeroulante":
                    return EnumTypeReport.ListeDeroulante;
                case "ZoneSurChamp":
                    return EnumTypeReport.ZoneSurChamp;
                case "ZoneLibre":
                    return EnumTypeReport.ZoneLibre;
                case "ZoneSaisie":
                    return EnumTypeReport.Invite;
                case "ZoneUtilitaire":
                    return EnumTypeReport.Camembert;
                case "ZoneGraphique":
                    return EnumTypeReport.Graphique;
                case "ZoneGraphiqueJauge":
                    return EnumTypeReport.Jauge;
                case "ZoneTitre":
                    return EnumTypeReport.Titre;
                default:
                    // Also reached for "ZoneRapportTcd", "ZoneListeTcd" and null.
                    throw new InterneException("ConvertEnumTypeReportGrey : Type de zone introuvable ! " + valeur);
            }
        }
        /// <summary>
        /// Inverse of ConvertEnumTypeReportGrey, extended with the Tcd keys ZoneRapportTcd and
        /// ZoneListeTcd.
        /// </summary>
        public static string ToValeurCle(EnumTypeReport typeReport)
        {
            switch (typeReport)
            {
                case EnumTypeReport.TableauCroise:
                    return "ZoneRapport";
                case EnumTypeReport.Listing:
                    return "ZoneListe";
                case EnumTypeReport.Cellule:
                    return "ZoneCelluleSimple";
                case EnumTypeReport.ListeDeroulante:
                    return "ZoneListeDeroulante";
                case EnumTypeReport.ZoneSurChamp:
                    return "ZoneSurChamp";
                case EnumTypeReport.ZoneLibre:
                    return "ZoneLibre";
                case EnumTypeReport.Invite:
                    return "ZoneSaisie";
                case EnumTypeReport.Camembert:
                    return "ZoneUtilitaire";
                case EnumTypeReport.Graphique:
                    return "ZoneGraphique";
                case EnumTypeReport.Jauge:
                    return "ZoneGraphiqueJauge";
                case EnumTypeReport.Titre:
                    return "ZoneTitre";
                case EnumTypeReport.TableauCroiseTcd:
                    return "ZoneRapportTcd";
                case EnumTypeReport.ListingTcd:
                    return "ZoneListeTcd";
                default:
                    // Reached only for values cast to the enum that match none of its members.
                    throw new ArgumentOutOfRangeException(nameof(EnumTypeReport), typeReport, null);
            }
        }

    }
}
