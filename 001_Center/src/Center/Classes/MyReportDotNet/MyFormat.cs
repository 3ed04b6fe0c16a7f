/*
 * Wraps one cell format from the report engine as a fixed snapshot and exposes it through IFormat
 * to the spreadsheet layer. The first constructor copies each style value from a TmrFormatCellule.
 * The second constructor rebuilds a base from another MyFormat's source format. When the override
 * format is active, it then replaces most values with the override's. The French-named properties
 * return stored values unchanged, while the IFormat members below them convert HTML colour strings
 * to Color, engine enums to MyTableur enums, and plain values to nullables; a few IFormat members
 * return fixed values instead of anything read from the format.
 */
#region Includes

using MyTableur.FW.Interface;
using System;
using System.Drawing;

#endregion

namespace Center.Classes.MyReportDotNet
{
    public class MyFormat : IFormat
    {
        /// <summary>
        /// Holds the format passed to the first constructor. The merging constructor chains through
        /// formatDeBase._format, so a merged instance stores its base's source rather than the
        /// override. Merging again from that instance therefore starts from the base source, and
        /// earlier overrides are not carried over.
        /// </summary>
        readonly mrFormatCellule.TmrFormatCellule _format;

        /// <summary>
        /// Every field except m_Masque is readonly and written only in the constructors, so an
        /// instance does not change once built.
        /// </summary>
        readonly String m_CouleurFondHTML;
        /// <summary>
        /// Kept apart from m_CouleurFondHTML, and the merging constructor never replaces it, so its
        /// value always comes from the base format.
        /// </summary>
        readonly bool m_IsAucuneCouleurFondHTML;
        readonly String m_NomPolice;
        readonly int m_TaillePolice;
        readonly String m_CouleurTexteHTML;
        readonly bool m_IsItalique;
        /// <summary>
        /// Bold, strike-through and underline are nullable and are passed on as they are, so a null
        /// from the engine reaches IFormat callers unchanged.
        /// </summary>
        readonly bool? m_IsGras;
        readonly bool? m_IsBarre;
        readonly bool? m_IsSouligne;
        /// <summary>
        /// Stored as given, with no range check; Degre hands it on as a nullable.
        /// </summary>
        readonly int m_Degrees;
        readonly bool? m_IsBordureActive;
        readonly String m_CouleurBordureHTML;
        readonly mrConstante.TAlignementHorzType m_AlignementHorizontal;
        readonly mrConstante.TAlignementVertType m_AlignementVertical;
        readonly mrConstante.TOrientationType m_Orientation;
        /// <summary>
        /// Not readonly because the constructors assign it through the private Masque setter, and a
        /// readonly field cannot be written from a property setter.
        /// </summary>
        String m_Masque;
        readonly mrConstante.TEpaisseurBordureType m_BordureInterneHorizontale;
        readonly mrConstante.TEpaisseurBordureType m_BordureInterneVerticale;
        readonly mrConstante.TEpaisseurBordureType m_BordureDroite;
        readonly mrConstante.TEpaisseurBordureType m_BordureGauche;
        readonly mrConstante.TEpaisseurBordureType m_BordureHaute;
        readonly mrConstante.TEpaisseurBordureType m_BordureBasse;

        /// <summary>
        /// Copies each value one to one from the engine format; only the mask needs a branch,
        /// because the mask object itself may be absent.
        /// </summary>
        public MyFormat(mrFormatCellule.TmrFormatCellule format)
        {
            _format = format;

            m_CouleurFondHTML = format.CouleurFondHTML;
            m_IsAucuneCouleurFondHTML = format.IsAucuneCouleurFondHTML;
            m_NomPolice = format.NomPolice;
            m_TaillePolice = format.TaillePolice;
            m_CouleurTexteHTML = format.CouleurPoliceHTML;
            m_IsItalique = format.IsItalique;
            m_IsGras = format.IsGras;
            m_IsBarre = format.IsBarre;
            m_IsSouligne = format.IsSouligne;
            m_Degrees = format.DegreOrientation;
            m_IsBordureActive = format.IsBordureActive;
            m_CouleurBordureHTML = format.CouleurBordureHTML;
            m_AlignementHorizontal = format.AlignementHorizontal;
            m_AlignementVertical = format.AlignementVertical;
            m_Orientation = format.Orientation;
            // A format with no mask object gives an empty mask instead of dereferencing null.
            if (format.mrMasque == null)
                Masque = string.Empty;
            else
                Masque = format.mrMasque.MasqueNatif;
            m_BordureInterneHorizontale = format.BordureInterneHorizontal;
            m_BordureInterneVerticale = format.BordureInterneVertical;
            m_BordureDroite = format.BordureDroite;
            m_BordureGauche = format.BordureGauche;
            m_BordureHaute = format.BordureHaut;
            m_BordureBasse = format.BordureBas;
        }

        /// <summary>
        /// Chains to the first constructor with the base's source format, so every field first
        /// holds the base value. The body then overwrites fields, which is allowed for readonly
        /// fields inside a constructor. When formatSurcharged.IsActif is false, the result matches
        /// a copy of the base.
        /// </summary>
        public MyFormat(MyFormat formatDeBase, mrFormatCellule.TmrFormatCellule formatSurcharged) : this(formatDeBase._format)
        {
            // Only an active override changes anything. Font, colours, alignment, orientation,
            // angle and mask are replaced together, while IsAucuneCouleurFondHTML is left as the
            // base set it.
            if (formatSurcharged.IsActif)
            {
                m_CouleurFondHTML = formatSurcharged.CouleurFondHTML;
                m_NomPolice = formatSurcharged.NomPolice;
                m_TaillePolice = formatSurcharged.TaillePolice;
                m_CouleurTexteHTML = formatSurcharged.CouleurPoliceHTML;
                m_IsItalique = formatSurcharged.IsItalique;
                m_IsGras = formatSurcharged.IsGras;
                m_IsBarre = formatSurcharged.IsBarre;
                m_IsSouligne = formatSurcharged.IsSouligne;
                m_Degrees = formatSurcharged.DegreOrientation;
                m_AlignementHorizontal = formatSurcharged.AlignementHorizontal;
                m_AlignementVertical = formatSurcharged.AlignementVertical;
                m_Orientation = formatSurcharged.Orientation;
                if (formatSurcharged.mrMasque == null)
                    Masque = string.Empty;
                else
                    Masque = formatSurcharged.mrMasque.MasqueNatif;
                // The border flag is taken from the override even when it is false, but border
                // colour and thicknesses are replaced only when it is true. For example, a base
                // with a thick right border merged with an override whose borders are off gives
                // IsBordureActive false while BordureDroite still reports the base's thick border.
                m_IsBordureActive = formatSurcharged.IsBordureActive;
                if (formatSurcharged.IsBordureActive)
                {
                    m_CouleurBordureHTML = formatSurcharged.CouleurBordureHTML;
                    m_BordureInterneHorizontale = formatSurcharged.BordureInterneHorizontal;
                    m_BordureInterneVerticale = formatSurcharged.BordureInterneVertical;
                    m_BordureDroite = formatSurcharged.BordureDroite;
                    m_BordureGauche = formatSurcharged.BordureGauche;
                    m_BordureHaute = formatSurcharged.BordureHaut;
                    m_BordureBasse = formatSurcharged.BordureBas;
                }
            }
        }

        public String CouleurFondHTML
        {
            get
            {
                return m_CouleurFondHTML;
            }
        }

        public bool IsAucuneCouleurFondHTML
        {
            get
            {
                return m_IsAucuneCouleurFondHTML;
            }
        }

        public String NomPolice
        {
            get
            {
                return m_NomPolice;
            }
        }

        public int TaillePolice
        {
            get
            {
                return m_TaillePolice;
            }
        }

        public String CouleurTexteHTML
        {
            get
            {
                return m_CouleurTexteHTML;
            }
        }

        public bool IsItalique
        {
            get
            {
                return m_IsItalique;
            }
        }

        public bool? IsGras
        {
            get
            {
                return m_IsGras;
            }
        }

        public bool? IsBarre
        {
            get
            {
                return m_IsBarre;
            }
        }

        public bool? IsSouligne
        {
            get
            {
                return m_IsSouligne;
            }
        }

        public int Degrees
        {
            get
            {
                return m_Degrees;
            }
        }

        public bool? IsBordureActive
        {
            get
            {
                return m_IsBordureActive;
            }
        }

        public String CouleurBordureHTML
        {
            get
            {
                return m_CouleurBordureHTML;
            }
        }

        public mrConstante.TAlignementHorzType AlignementHorizontal
        {
            get
            {
                return m_AlignementHorizontal;
            }
        }

        public mrConstante.TAlignementVertType AlignementVertical
        {
            get
            {
                return m_AlignementVertical;
            }
        }

        public mrConstante.TOrientationType Orientation
        {
            get
            {
                return m_Orientation;
            }
        }

        /// <summary>
        /// The setter is private and only the constructors call it, so the mask is fixed after
        /// construction like the readonly fields.
        /// </summary>
        public String Masque
        {
            get
            {
                return m_Masque;
            }
            private set
            {
                m_Masque = value;
            }
        }

        public mrConstante.TEpaisseurBordureType BordureInterneHorizontale
        {
            get
            {
                return m_BordureInterneHorizontale;
            }
        }

        public mrConstante.TEpaisseurBordureType BordureInterneVerticale
        {
            get
            {
                return m_BordureInterneVerticale;
            }
        }

        public mrConstante.TEpaisseurBordureType BordureDroite
        {
            get
            {
                return m_BordureDroite;
            }
        }

        public mrConstante.TEpaisseurBordureType BordureGauche
        {
            get
            {
                return m_BordureGauche;
            }
        }

        public mrConstante.TEpaisseurBordureType BordureHaute
        {
            get
            {
                return m_BordureHaute;
            }
        }

        public mrConstante.TEpaisseurBordureType BordureBasse
        {
            get
            {
                return m_BordureBasse;
            }
        }

        // --------------------------- MyTableur Interface ------------------

        /// <summary>
        /// Nom de la police de caractères
        /// </summary>
        public string FontName
        {
            get
            {
                string fontName = NomPolice;
                return fontName;
            }
        }

        /// <summary>
        /// Couleur de fond
        /// </summary>
        public Color? BackColor
        {
            get
            {
                // Converts the stored HTML string on every read; nothing is cached. The value
                // depends only on CouleurFondHTML, and IsAucuneCouleurFondHTML is not consulted.
                // Because FromHtml returns a Color struct, the nullable result always has a value.
                Color? backColor = ColorTranslator.FromHtml(CouleurFondHTML);
                return backColor;
            }
        }

        /// <summary>
        /// Couleur du texte
        /// </summary>
        public Color? ForeColor
        {
            get
            {
                // Same conversion as BackColor, applied to the text colour string.
                Color? foreColor = ColorTranslator.FromHtml(CouleurTexteHTML);
                return foreColor;
            }
        }

        /// <summary>
        /// Couleur de la bordure
        /// </summary>
        public Color? BorderColor
        {
            get
            {
                // Converts the border colour string whether or not IsBordureActive is set.
                Color? borderColor = ColorTranslator.FromHtml(CouleurBordureHTML);
                return borderColor;
            }
        }

        /// <summary>
        /// Italique sous forme de nullable
        /// </summary>
        public bool? IsItalic
        {
            get
            {
                // Wraps the non-nullable IsItalique, so IsItalic always has a value, unlike
                // IsGras, IsBarre and IsSouligne.
                bool? isItalic = IsItalique;
                return isItalic;
            }
        }

        /// <summary>
        /// Taille de la police de caractères sous forme de nullable
        /// </summary>
        public int? Size
        {
            get
            {
                // Wraps the non-nullable size, so the result always has a value; a size of 0 is
                // passed on as 0, not null.
                int? size = TaillePolice;
                return size;
            }
        }

        /// <summary>
        /// Alignement vertical
        /// </summary>
        public MyTableur.FW.MyEnum.EnumAlignementVertical? Vert
        {
            get
            {
                // Only eAVBas and eAVHaut are mapped by name; every other engine value becomes
                // Centre.
                MyTableur.FW.MyEnum.EnumAlignementVertical? vert = AlignementVertical == mrConstante.TAlignementVertType.eAVBas ? MyTableur.FW.MyEnum.EnumAlignementVertical.eAlignementVerticalBas
                                                                   : AlignementVertical == mrConstante.TAlignementVertType.eAVHaut ? MyTableur.FW.MyEnum.EnumAlignementVertical.eAlignementVerticalHaut
                                                                   : MyTableur.FW.MyEnum.EnumAlignementVertical.eAlignementVerticalCentre;
                return vert;
            }
        }

        /// <summary>
        /// Alignement horizontal
        /// </summary>
        public MyTableur.FW.MyEnum.EnumAlignementHorizontal? Horz
        {
            get
            {
                // Tests Droite, Justifie and Gauche in that order, and any other value becomes
                // Centre. For example, eAHGauche fails the first two tests and matches the third,
                // yielding Gauche.
                MyTableur.FW.MyEnum.EnumAlignementHorizontal? horz = AlignementHorizontal == mrConstante.TAlignementHorzType.eAHDroite ? MyTableur.FW.MyEnum.EnumAlignementHorizontal.eAlignementHorizontalDroite
                                                                     : AlignementHorizontal == mrConstante.TAlignementHorzType.eAHJustifie ? MyTableur.FW.MyEnum.EnumAlignementHorizontal.eAlignementHorizontalJustifie
                                                                     : AlignementHorizontal == mrConstante.TAlignementHorzType.eAHGauche ? MyTableur.FW.MyEnum.EnumAlignementHorizontal.eAlignementHorizontalGauche
                                                                     : MyTableur.FW.MyEnum.EnumAlignementHorizontal.eAlignementHorizontalCentre;
                return horz;
            }
        }

        /// <summary>
        /// Degré de rotation sous forme de nullable
        /// </summary>
        public int? Degre
        {
            get
            {
                // Wraps the stored angle as given, so a merged format reports the override's angle
                // and the result always has a value.
                int? degre = Degrees;
                return degre;
            }
        }

        /// <summary>
        /// Orientation de écriture sous forme de nullable
        /// </summary>
        MyTableur.FW.MyEnum.EnumOrientation? IFormat.Orientation
        {
            // Implemented explicitly because the class already has a public Orientation of the
            // engine enum type, and two properties cannot share that name. This one is reachable
            // only through IFormat. Only eRotation maps to Rotation; every other value becomes
            // Vertical.
            get
            {
                MyTableur.FW.MyEnum.EnumOrientation? orientation = Orientation == mrConstante.TOrientationType.eRotation ? MyTableur.FW.MyEnum.EnumOrientation.eOrientationRotation : MyTableur.FW.MyEnum.EnumOrientation.eOrientationVertical;
                return orientation;
            }
        }

        /// <summary>
        /// Retour à la ligne automatique
        /// </summary>
        public bool? RenvoiL
        {
            get
            {
                // Fixed to false whatever the source format holds, so wrapping is never requested
                // from this type.
                bool? renvoiL = false;
                return renvoiL;
            }
        }

        /// <summary>
        /// Maps engine thickness to spreadsheet thickness. eEBSansBordure and any unlisted value
        /// share the default branch and give Sans. The stored value is reported whether or not
        /// IsBordureActive is set.
        /// </summary>
        public MyTableur.FW.MyEnum.EnumEpaisseurBordure? BordIH
        {
            get
            {
                switch (BordureInterneHorizontale)
                {
                    case mrConstante.TEpaisseurBordureType.eEBLarge:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureLarge;
                    case mrConstante.TEpaisseurBordureType.eEBFine:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureFine;
                    case mrConstante.TEpaisseurBordureType.eEBMoyenne:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureMoyenne;
                    case mrConstante.TEpaisseurBordureType.eEBSansBordure:
                    default:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureSans;
                }
            }
        }

        /// <summary>
        /// Same mapping as BordIH, applied to the inner vertical border.
        /// </summary>
        public MyTableur.FW.MyEnum.EnumEpaisseurBordure? BordIV
        {
            get
            {
                switch (BordureInterneVerticale)
                {
                    case mrConstante.TEpaisseurBordureType.eEBLarge:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureLarge;
                    case mrConstante.TEpaisseurBordureType.eEBFine:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureFine;
                    case mrConstante.TEpaisseurBordureType.eEBMoyenne:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureMoyenne;
                    case mrConstante.TEpaisseurBordureType.eEBSansBordure:
                    default:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureSans;
                }
            }
        }

        /// <summary>
        /// Same mapping as BordIH, applied to the right border.
        /// </summary>
        public MyTableur.FW.MyEnum.EnumEpaisseurBordure? BordD
        {
            get
            {
                switch (BordureDroite)
                {
                    case mrConstante.TEpaisseurBordureType.eEBLarge:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureLarge;
                    case mrConstante.TEpaisseurBordureType.eEBFine:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureFine;
                    case mrConstante.TEpaisseurBordureType.eEBMoyenne:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureMoyenne;
                    case mrConstante.TEpaisseurBordureType.eEBSansBordure:
                    default:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureSans;
                }
            }
        }

        /// <summary>
        /// Same mapping as BordIH, applied to the left border.
        /// </summary>
        public MyTableur.FW.MyEnum.EnumEpaisseurBordure? BordG
        {
            get
            {
                switch (BordureGauche)
                {
                    case mrConstante.TEpaisseurBordureType.eEBLarge:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureLarge;
                    case mrConstante.TEpaisseurBordureType.eEBFine:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureFine;
                    case mrConstante.TEpaisseurBordureType.eEBMoyenne:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureMoyenne;
                    case mrConstante.TEpaisseurBordureType.eEBSansBordure:
                    default:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureSans;
                }
            }
        }

        /// <summary>
        /// Same mapping as BordIH, applied to the bottom border.
        /// </summary>
        public MyTableur.FW.MyEnum.EnumEpaisseurBordure? BordB
        {
            get
            {
                switch (BordureBasse)
                {
                    case mrConstante.TEpaisseurBordureType.eEBLarge:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureLarge;
                    case mrConstante.TEpaisseurBordureType.eEBFine:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureFine;
                    case mrConstante.TEpaisseurBordureType.eEBMoyenne:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureMoyenne;
                    case mrConstante.TEpaisseurBordureType.eEBSansBordure:
                    default:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureSans;
                }
            }
        }

        /// <summary>
        /// Same mapping as BordIH, applied to the top border.
        /// </summary>
        public MyTableur.FW.MyEnum.EnumEpaisseurBordure? BordH
        {
            get
            {
                switch (BordureHaute)
                {
                    case mrConstante.TEpaisseurBordureType.eEBLarge:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureLarge;
                    case mrConstante.TEpaisseurBordureType.eEBFine:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureFine;
                    case mrConstante.TEpaisseurBordureType.eEBMoyenne:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureMoyenne;
                    case mrConstante.TEpaisseurBordureType.eEBSansBordure:
                    default:
                        return MyTableur.FW.MyEnum.EnumEpaisseurBordure.eEpaisseurBordureSans;
                }
            }
        }

        /// <summary>
        /// Fixed to false; none of the row, column or total flags below is read from the source
        /// format.
        /// </summary>
        public bool? IsLigne
        {
            get
            {
                bool? isLigne = false;
                return isLigne;
            }
        }

        public bool? IsColonne
        {
            get
            {
                bool? isColonne = false;
                return isColonne;
            }
        }

        /// <summary>
        /// The only flag here fixed to true, so every MyFormat reports itself as an indicator
        /// format whatever it was built from.
        /// </summary>
        public bool? IsIndicateur
        {
            get
            {
                bool? isIndicateur = true;
                return isIndicateur;
            }
        }

        /// <summary>
        /// Fixed to false, like IsTotalColonne below.
        /// </summary>
        public bool? IsTotalLigne
        {
            get
            {
                bool? isTotalLigne = false;
                return isTotalLigne;
            }
        }

        public bool? IsTotalColonne
        {
            get
            {
                bool? isTotalColonne = false;
                return isTotalColonne;
            }
        }
    }
}
