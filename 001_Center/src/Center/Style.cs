/*
 * Turns a report's cell formats into CSS rule objects stored in a shared StylesContainer.
 * GetStyleCSSReport first calls GetDispositionCelluleStyles. That method keeps one group per cell
 * disposition type, numbered 0 to 22, each holding a base style per format name, and adds to
 * DeltaGeneral only the rules where the report's own formats differ from that base.
 * GetStyleCSSReport then adds per-field rules for native grids and ETAT reports. Every rule list
 * comes from the four-argument GetInputCSSStyles, which writes the main class plus optional
 * border, _TD and _Lien classes. GetBordureEpaisseurPixel and the NomClasseCSS overloads supply
 * border values and class names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;

using MyGlobal;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web.UI.WebControls;

using MyReportDotNet;
using MyGlobal.MyExcel;

namespace Center
{
    public static class Style
    {
        /// <summary>
        /// Suffixes appended to a class name to form the four single-side external border classes,
        /// written only when a format's borders are active.
        /// </summary>
        public const string BORD_DROITE = "_borddroite";
        public const string BORD_GAUCHE = "_bordgauche";
        public const string BORD_HAUT = "_bordhaut";
        public const string BORD_BAS = "_bordbas";

        /// <summary>
        /// Initialise les styles d'un report Grille, Etat, Carte.
        /// 
        /// BORDURES
        /// Pour les bordures, voici les spécificités :
        /// Comme on n'utilise pas le style "borders" (quelle arrogance, non ?), nous devons gérer près de 8 gabarits de bordures :
        /// Bordure Verticale, Horizontale, Gauche, Droite, Basse, Haute, interne Horizontale et interne verticale.
        /// Pour chacune de ces bordures, on peut avoir différentes épaisseurs (Aucune, Fine, Moyenne, Epaisse)) et une des couleurs suivantes : (Aucune, CouleurBordure, Transparent).
        /// Le systeme serait plus malléable en "inline", mais c'est pas bo.
        /// </summary>
        public static void GetStyleCSSReport(Classes.MyReportDotNet.MyReport_ report, Classes.GestionStyles.StylesContainer stylescontainer)
        {
            // Runs before the per-field rules so the container's disposition groups and the base
            // entry for this report's format name exist. It runs for every report type, including
            // those that match no case below.
            GetDispositionCelluleStyles(report, stylescontainer);

            switch (report.GetReportType())
            {
                // Native grid: rows, columns and subtotals placed in a column each get a rule list
                // named after the report and field. It is built in non-title mode, so fonts,
                // alignment and borders are written.
                case mrConstante.TReportType.GRILLE_NATIVE:
                    foreach (ListItem i_champ in report.GetRows().Where(c => c.IsChampInColonne()))
                    {
                        if (i_champ.IsChampInColonne())
                        {
                            // Field classes are named "<report name>_<field id>", with no alert
                            // suffix.
                            stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.GetReportStyle(), Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport), false));
                        }
                    }
                    foreach (ListItem i_champ in report.GetColumns().Where(c => c.IsChampInColonne()))
                    {
                        if (i_champ.IsChampInColonne())
                        {
                            stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.GetReportStyle(), Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport), false));
                        }
                    }
                    foreach (ListItem i_champ in report.GetSubtotals().Where(c => c.IsChampInColonne()))
                    {
                        if (i_champ.IsChampInColonne())
                        {
                            stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.GetReportStyle(), Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport), false));
                        }

                        // Subtotals may also get up to three alert rule lists, from Styles_OK,
                        // Styles_NOK and Styles_NC with alert indexes 1, 2 and 3. Each is chosen
                        // by its own border flag, and all are skipped when IsBordureDroiteAucune
                        // is set. Title mode leaves out fonts, alignment and borders and uses
                        // border index 2 instead of 1.
                        if (i_champ.IsChampInConditionColonne())
                        {
                            if (!i_champ.IsBordureDroiteAucune)
                            {
                                if (i_champ.IsBordureHaute)
                                    stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.Styles_OK, Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport, 1), true));

                                if (i_champ.IsBordureGauche)
                                    stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.Styles_NOK, Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport, 2), true));

                                if (i_champ.IsBordureBasse)
                                    stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.Styles_NC, Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport, 3), true));
                            }
                        }
                    }
                    break;

                // ETAT reports style only their totals, with the same main rule and the same three
                // optional alert rules as grid subtotals.
                case mrConstante.TReportType.ETAT:
                    foreach (ListItem i_champ in report.GetTotals().Where(c => c.IsChampInColonne()))
                    {
                        if (i_champ.IsChampInColonne())
                        {
                            stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.GetReportStyle(), Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport), false));
                        }

                        if (i_champ.IsChampInConditionColonne())
                        {
                            if (!i_champ.IsBordureDroiteAucune)
                            {
                                if (i_champ.IsBordureHaute)
                                    stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.Styles_OK, Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport, 1), true));

                                if (i_champ.IsBordureGauche)
                                    stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.Styles_NOK, Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport, 2), true));

                                if (i_champ.IsBordureBasse)
                                    stylescontainer.CustomStyles.Add(GetInputCSSStyles(i_champ.Styles_NC, Style.NomClasseCSS(report.GetNom(), i_champ.IdChampRapport, 3), true));
                            }
                        }
                    }
                    break;

                // Other report types get only the disposition styles built above.
                default:
                    break;
            }
        }

        /// <summary>
        /// Wraps the rule list in a StyleCssCustom, with border index 2 for titles and 1 otherwise.
        /// </summary>
        private static Classes.GestionStyles.StyleCssCustom GetInputCSSStyles(Classes.MyReportDotNet.MyFormat myFormat, string nom, bool titre)
        {
            Classes.GestionStyles.StyleCssCustom stylecss = new Classes.GestionStyles.StyleCssCustom(GetInputCSSStyles(myFormat, nom, titre, titre ? 2 : 1));
            return stylecss;
        }

        /// <summary>
        /// Wraps the rule list in a StyleFormat identified by nom, always with border index 0;
        /// these are the per-format entries kept in the disposition groups.
        /// </summary>
        private static Classes.GestionStyles.StyleFormat GetInputCSSStyleFormat(Classes.MyReportDotNet.MyFormat myFormat, string nom, bool titre)
        {
            Classes.GestionStyles.StyleFormat stylecss = new Classes.GestionStyles.StyleFormat(nom, GetInputCSSStyles(myFormat, nom, titre, 0));
            return stylecss;
        }

        /// <summary>
        /// Works in two passes. The first builds, once per format name, a base StyleFormat in each
        /// disposition group. The second compares the report's own formats with that base and
        /// stores only the differing rules in DeltaGeneral, under generated class names.
        /// </summary>
        private static void GetDispositionCelluleStyles(Classes.MyReportDotNet.MyReport_ report, Classes.GestionStyles.StylesContainer stylescontainer)
        {
            // The container counts as new unless it already holds exactly 23 groups, one per
            // disposition value 0 to 22; any other count, including zero, means groups are created
            // and appended.
            bool creation = stylescontainer.DispositionCelluleTypeStyles.Count != 22 + 1;
            // Base styles are built only when creating or when group 0 has no entry for this
            // format name. Group 0 stands for all groups because the loop below adds one entry to
            // each group in the same pass.
            bool somethingToDo = creation || !stylescontainer.DispositionCelluleTypeStyles[0].InputStyles.Exists(ip => ip.IdFormat == report.NomFormat);
            if (somethingToDo)
            {
                // The created formats are read with the disposition value as array position, and
                // position 18 is also merged into the correspondence border format below.
                mrFormatCellule.TmrFormatCellule[] styles = report.CreateFormats(report.NomFormat);

                foreach (var value in Enum.GetValues(typeof(mrFormatCellule.TDispositionCelluleType)))
                {
                    int index = (int)value;
                    // Only disposition values up to 22 have a group; the loop stops at the first
                    // larger one.
                    if (index > 22) break;
                    Classes.GestionStyles.StyleCssGroupe styleDispoCell;
                    if (creation)
                    {
                        styleDispoCell = new Classes.GestionStyles.StyleCssGroupe((mrFormatCellule.TDispositionCelluleType)value);
                        stylescontainer.DispositionCelluleTypeStyles.Add(styleDispoCell);
                    }
                    else
                    {
                        // When the groups already exist, the disposition value doubles as the list
                        // position, which holds because creation added them in ascending enum
                        // order.
                        styleDispoCell = stylescontainer.DispositionCelluleTypeStyles[index];
                    }

                    if (((mrFormatCellule.TDispositionCelluleType)value) != mrFormatCellule.TDispositionCelluleType.MetierCarteBordureCorrespondance)
                    {
                        // Filtrage des css directement dans le style class "inputStyle"
                        styleDispoCell.InputStyles.Add(GetInputCSSStyleFormat(new Classes.MyReportDotNet.MyFormat(styles[index]), report.NomFormat, false));
                        continue;
                    }
                    else
                    {
                        // filtrage des css faisant le même effet qu'avec les bordures de valeur, mais rajoutées à la main ici, 
                        // car visible que dans le cas des formats linéaires. Cause : la détection de propriétés similaires sur les divers états indépendants
                        Classes.GestionStyles.StyleFormat style1 = GetInputCSSStyleFormat(new Classes.MyReportDotNet.MyFormat(styles[18]), report.NomFormat, false); // Valeur
                        Classes.GestionStyles.StyleFormat style2 = GetInputCSSStyleFormat(new Classes.MyReportDotNet.MyFormat(styles[index]), report.NomFormat, false);

                        // For each rule with the same Nom in both formats, properties of the
                        // position-18 format are copied in when their key is missing from the
                        // correspondence rule. For example, with "color:#000;" already present,
                        // "color:#fff;" is skipped while "font-weight:bold;" is added.
                        foreach (Classes.GestionStyles.StyleCss i_css2 in style2.Styles)
                        {
                            foreach (Classes.GestionStyles.StyleCss i_css1 in style1.Styles)
                            {
                                if (i_css2.Nom == i_css1.Nom)
                                {
                                    foreach (string s in i_css1.Proprietes)
                                    {
                                        string cle;
                                        // The key keeps any space before the colon, so "border-top
                                        // : 1px ..." keys as "border-top "; both sides come from
                                        // the same writer, so their keys line up.
                                        cle = s.Split(':')[0];
                                        if (i_css2.Proprietes.All(css => css.Split(':')[0] != cle))
                                            i_css2.Proprietes.Add(s);
                                    }
                                }
                            }
                        }
                        styleDispoCell.InputStyles.Add(style2);
                    }
                }
            }

            // Second pass, run on every call. The report's own format for each disposition, named
            // with the report name, is compared with the base entry stored for its format name.
            foreach (var value in Enum.GetValues(typeof(mrFormatCellule.TDispositionCelluleType)))
            {
                int index = (int)value;
                if (index > 22) break;
                Classes.GestionStyles.StyleFormat styleGroupeOrigine;
                styleGroupeOrigine = GetInputCSSStyleFormat(report.GetFormat((mrFormatCellule.TDispositionCelluleType)value), report.GetNom(), false);
                // Single throws if the group holds no entry or several entries for this format
                // name, so the first pass must have run for it.
                Classes.GestionStyles.StyleFormat styleGroupeExistant = stylescontainer.DispositionCelluleTypeStyles[index].InputStyles.Single(ip => ip.IdFormat == report.NomFormat);

                foreach (Classes.GestionStyles.StyleCss itemCssOrigine in styleGroupeOrigine.Styles)
                {
                    Classes.GestionStyles.StyleCss itemCssExistant = styleGroupeExistant.Styles.FirstOrDefault(i => i.Nom == itemCssOrigine.Nom);

                    Classes.GestionStyles.StyleCss nouveauItemCss;
                    // A rule with a matching base rule keeps only its difference from it, and a
                    // rule with no counterpart is kept whole. A null result adds nothing.
                    if (itemCssExistant != null)
                    {
                        nouveauItemCss = itemCssOrigine.GetDifferenceFrom(itemCssExistant);
                    }
                    else
                    {
                        nouveauItemCss = itemCssOrigine;
                    }

                    if (nouveauItemCss != null)
                    {
                        // The delta rule gets a class name generated by its disposition group with
                        // the "delta" marker before it joins DeltaGeneral.
                        nouveauItemCss.Nom = stylescontainer.DispositionCelluleTypeStyles[index].GenerateCssClassName(nouveauItemCss, "delta");

                        stylescontainer.DeltaGeneral.Add(nouveauItemCss);
                    }
                }

                // When the correspondence border is off, the value format's differences are also
                // added, but without its border properties.
                if (((mrFormatCellule.TDispositionCelluleType)value) == mrFormatCellule.TDispositionCelluleType.MetierCarteBordureCorrespondance && report.GetFormat(mrFormatCellule.TDispositionCelluleType.MetierCarteBordureCorrespondance).IsBordureActive.Value == false)
                {
                    // Unlike the loop above, value rules with no base counterpart are not added
                    // here.
                    Classes.GestionStyles.StyleFormat styleGroupeOrigine2 = GetInputCSSStyleFormat(report.GetFormat(mrFormatCellule.TDispositionCelluleType.MetierCarteValeur), report.GetNom(), false); // Valeur
                    foreach (Classes.GestionStyles.StyleCss itemCssOrigine in styleGroupeOrigine2.Styles)
                    {
                        Classes.GestionStyles.StyleCss itemCssExistant = styleGroupeExistant.Styles.FirstOrDefault(i => i.Nom == itemCssOrigine.Nom);
                        if (itemCssExistant != null)
                        {
                            Classes.GestionStyles.StyleCss nouveauItemCss = itemCssOrigine.GetDifferenceFrom(itemCssExistant);

                            if (nouveauItemCss != null)
                            {
                                // The side properties written by this class begin "border-top ",
                                // "border-left " and so on, so every property starting "border" is removed.
                                nouveauItemCss.Proprietes.RemoveWhere(p => p.StartsWith("border"));
                                nouveauItemCss.Nom = stylescontainer.DispositionCelluleTypeStyles[index].GenerateCssClassName(nouveauItemCss, "delta");

                                stylescontainer.DeltaGeneral.Add(nouveauItemCss);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ordered rule list for one format: the main class named nom, then, in
        /// non-title mode with active borders, four single-side border classes, then the _TD and
        /// _Lien classes, giving three or seven entries.
        /// </summary>
        private static List<Classes.GestionStyles.StyleCss> GetInputCSSStyles(Classes.MyReportDotNet.MyFormat myFormat, string nom, bool titre, int indexBordure)
        {
            Classes.GestionStyles.StyleCss style = new Classes.GestionStyles.StyleCss(nom, string.Empty, indexBordure, false);

            List<Classes.GestionStyles.StyleCss> stylecss = new List<Classes.GestionStyles.StyleCss>();

            // With no background colour the cell is made transparent instead of leaving the
            // property out.
            if (!myFormat.IsAucuneCouleurFondHTML)
            {
                style.Proprietes.Add("background-color:" + myFormat.CouleurFondHTML + ";");
            }
            else
            {
                style.Proprietes.Add("background-color:transparent;");
            }

            if (titre == false)
            {
                style.Proprietes.Add("font-family:" + myFormat.NomPolice + ";");
                style.Proprietes.Add("font-size:" + myFormat.TaillePolice.ToString() + "pt;");
            }

            style.Proprietes.Add("color:" + myFormat.CouleurTexteHTML + ";");
            if (myFormat.IsItalique)
            {
                style.Proprietes.Add("font-style:italic;");
            }
            if (myFormat.IsGras.Value)
            {
                style.Proprietes.Add("font-weight:bold;");
            }
            else
            {
                style.Proprietes.Add("font-weight:normal;");
            }

            // Both flags combine into one declaration, "text-decoration:underline line-through;";
            // with only one set, just that value is written.
            if (myFormat.IsSouligne.Value || myFormat.IsBarre.Value)
            {
                string chaine = "text-decoration:";

                if (myFormat.IsSouligne.Value)
                {
                    chaine += "underline";
                }

                if (myFormat.IsSouligne.Value && myFormat.IsBarre.Value)
                {
                    chaine += " ";
                }

                if (myFormat.IsBarre.Value)
                {
                    chaine += "line-through";
                }

                style.Proprietes.Add(chaine + ";");
            }

            style.Proprietes.Add("vertical-align:middle;");
            // The main rule is listed before its remaining properties are added. Those later
            // additions go to the same object, so they still appear in the result.
            stylecss.Add(style);

            if (titre == false)
            {
                // Alignement horizontal du texte
                if (myFormat.Orientation == mrConstante.TOrientationType.From_Left_To_Right)
                {
                    // Rotation is written only for left-to-right orientation with a non-zero
                    // angle, as prefixed and standard transform declarations; for example, 90
                    // gives "transform:rotate(90deg);".
                    if (myFormat.Degrees != 0)
                    {
                        //Addin empty to internet explorer.
                        style.Proprietes.Add("FILTER: progid:DXImageTransform.Microsoft.BasicImage(Rotation=3);");
                        style.Proprietes.Add(StringTable.GetString(503630305));
                        style.Proprietes.Add("-moz-transform:rotate(" + myFormat.Degrees + "deg);");
                        style.Proprietes.Add("-o-transform:rotate(" + myFormat.Degrees + "deg);");
                        style.Proprietes.Add("-ms-transform:rotate(" + myFormat.Degrees + "deg);");
                        style.Proprietes.Add("-webkit-transform:rotate(" + myFormat.Degrees + "deg);");
                        style.Proprietes.Add("transform:rotate(" + myFormat.Degrees + "deg);");
                    }
                }

                // Standard adjustment, and any value not listed, adds no text-align, and the
                // vertical switch likewise adds nothing for unlisted values.
                switch (myFormat.AlignementHorizontal)
                {
                    case mrConstante.TAlignementHorzType.TAlignementHorz_AjustementStandard:
                        break;
                    case mrConstante.TAlignementHorzType.TAlignementHorz_AlignementGauche:
                        style.Proprietes.Add("text-align:left;");
                        break;
                    case mrConstante.TAlignementHorzType.TAlignementHorz_AlignementCentre:
                        style.Proprietes.Add("text-align:center;");
                        break;
                    case mrConstante.TAlignementHorzType.TAlignementHorz_AlignementDroite:
                        style.Proprietes.Add("text-align:right;");
                        break;
                }

                switch (myFormat.AlignementVertical)
                {
                    case mrConstante.TAlignementVertType.TAlignementVert_Haut:
                        style.Proprietes.Add("vertical-align:top;");
                        break;
                    case mrConstante.TAlignementVertType.TAlignementVert_CentreVertical:
                        style.Proprietes.Add("vertical-align:middle;");
                        break;
                    case mrConstante.TAlignementVertType.TAlignementVert_Bas:
                        style.Proprietes.Add("vertical-align:bottom;");
                        break;
                }

                // Les bordures à la main
                if (myFormat.IsBordureActive.Value == true)
                {
                    string couleur;

                    couleur = myFormat.CouleurBordureHTML;
                    // Internal borders go on the main class: top and bottom use the internal
                    // horizontal thickness, left and right the internal vertical one. A Fine
                    // border in #000 gives "border-top : 1px solid #000;".
                    style.Proprietes.Add("border-top : "+ GetBordureEpaisseurPixel(myFormat.BordureInterneHorizontale, couleur));
                    style.Proprietes.Add("border-bottom :" + GetBordureEpaisseurPixel(myFormat.BordureInterneHorizontale, couleur));
                    style.Proprietes.Add("border-left :"+ GetBordureEpaisseurPixel(myFormat.BordureInterneVerticale, couleur));
                    style.Proprietes.Add("border-right :" + GetBordureEpaisseurPixel(myFormat.BordureInterneVerticale, couleur));

                    //Bordure externe 
                    //Creation de 4 classes qui representent les 4 bordures à la main
                    Classes.GestionStyles.StyleCss style1 = new Classes.GestionStyles.StyleCss(nom + BORD_DROITE, BORD_DROITE, indexBordure + 1, true);
                    // Each external side is a separate class named nom plus its side suffix, one
                    // border index above the main rule, carrying only that side's declaration.
                    style1.Proprietes.Add("border-right :" + GetBordureEpaisseurPixel(myFormat.BordureDroite, couleur));
                    stylecss.Add(style1);

                    Classes.GestionStyles.StyleCss style2 = new Classes.GestionStyles.StyleCss(nom + BORD_GAUCHE, BORD_GAUCHE, indexBordure + 1, true);
                    style2.Proprietes.Add("border-left :" + GetBordureEpaisseurPixel(myFormat.BordureGauche, couleur));
                    stylecss.Add(style2);

                    Classes.GestionStyles.StyleCss style3 = new Classes.GestionStyles.StyleCss(nom + BORD_HAUT, BORD_HAUT, indexBordure + 1, true);
                    style3.Proprietes.Add("border-top :" + GetBordureEpaisseurPixel(myFormat.BordureHaute, couleur));
                    stylecss.Add(style3);

                    Classes.GestionStyles.StyleCss style4 = new Classes.GestionStyles.StyleCss(nom + BORD_BAS, BORD_BAS, indexBordure + 1, true);
                    style4.Proprietes.Add("border-bottom :" + GetBordureEpaisseurPixel(myFormat.BordureBasse, couleur));
                    stylecss.Add(style4);
                }
            }

            // The _TD class repeats the text colour with table-cell display, and the _Lien class
            // removes link underlining; both are added in every mode.
            Classes.GestionStyles.StyleCss cellule = new Classes.GestionStyles.StyleCss(nom + "_TD", "_TD", indexBordure, false);
            cellule.Proprietes.Add("display: table-cell;");
            cellule.Proprietes.Add("color:" + myFormat.CouleurTexteHTML + ";");
            stylecss.Add(cellule);

            Classes.GestionStyles.StyleCss lien = new Classes.GestionStyles.StyleCss(nom + "_Lien", "_Lien", indexBordure, false);
            lien.Proprietes.Add("text-decoration:none;");
            stylecss.Add(lien);

            return stylecss;
        }

        /// <summary>
        /// Maps a thickness to a pixel border value in the given colour: Fine 1, Moyenne 2, Epaisse
        /// 3, all solid. Aucune and unknown values give a zero-width transparent border; for
        /// example, Moyenne with #FF0000 gives "2px solid #FF0000;".
        /// </summary>
        private static string GetBordureEpaisseurPixel(mrConstante.TEpaisseurBordureType mrBordureType, string couleurHTML)
        {
            switch (mrBordureType)
            {
                case mrConstante.TEpaisseurBordureType.TEpaisseurBordure_Aucune:
                    return "0px solid transparent;";
                case mrConstante.TEpaisseurBordureType.TEpaisseurBordure_Fine:
                    return "1px solid " + couleurHTML + ";";
                case mrConstante.TEpaisseurBordureType.TEpaisseurBordure_Moyenne:
                    return "2px solid " + couleurHTML + ";";
                case mrConstante.TEpaisseurBordureType.TEpaisseurBordure_Epaisse:
                    return "3px solid " + couleurHTML + ";";
                default:
                    return "0px solid transparent;";
            }
        }

        /// <summary>
        /// Joins a report or format name and the disposition member's name with an underscore, e.g.
        /// "Base" and member X give "Base_X".
        /// </summary>
        public static string NomClasseCSS(string nomReportOuFormat, mrFormatCellule.TDispositionCelluleType disposition)
        {
            string NomClasseCSS = nomReportOuFormat + '_' + disposition.ToString();
            return NomClasseCSS;
        }

        /// <summary>
        /// Alert index 0 adds no suffix: report "R" and field "7" give "R_7", and index 2 gives
        /// "R_7_2".
        /// </summary>
        public static string NomClasseCSS(string nomReport, string idChamp, int indexAlerte = 0)
        {
            string NomClasseCSS = nomReport + "_" + idChamp + (indexAlerte == 0 ? string.Empty : @"_" + indexAlerte);
            return NomClasseCSS;
        }
    }
}
