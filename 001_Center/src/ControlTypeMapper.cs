/*
 * Converts between the report display-mode enum, aliased here as DisplayMode, and short string
 * codes, in both directions. ParseControlType tests the input against a fixed chain of literals
 * and throws InterneException when none match. FormatControlType switches on the enum and throws
 * ArgumentOutOfRangeException for modes it does not list. The two tables differ, so a round trip
 * works only for the nine modes both sides handle.
 */
using DisplayMode = Center.Classes.MyReportDotNet.EnumTypeReport;
using System;
using MyGlobal.Annexe;

internal static class ControlTypeMapper
{
    /// <summary>
    /// Each test is exact, case-sensitive string equality. Null, empty, differently cased or padded
    /// input falls through every branch to the throw; for example " R84S42S26" with a leading space
    /// is rejected.
    /// </summary>
    internal static DisplayMode ParseControlType(string value)
    {
        DisplayMode result;
        // The literals are all distinct, so the test order, with the Titre code checked last, does
        // not change which mode is returned.
        if (value == "R84S42S26")
        {
            result = DisplayMode.TableauCroise;
        }
        else
        {
            if (value == "R84S42S27")
            {
                result = DisplayMode.Listing;
            }
            else
            {
                if (value == "R84S42S28")
                {
                    result = DisplayMode.Cellule;
                }
                else
                {
                    if (value == "R84S42S29")
                    {
                        result = DisplayMode.ZoneLibre;
                    }
                    else
                    {
                        if (value == "R84S42S30")
                        {
                            result = DisplayMode.ZoneSurChamp;
                        }
                        else
                        {
                            if (value == "R84S42S31")
                            {
                                result = DisplayMode.ListeDeroulante;
                            }
                            else
                            {
                                if (value == "R84S42S33")
                                {
                                    result = DisplayMode.Invite;
                                }
                                else
                                {
                                    if (value == "R84S42S34")
                                    {
                                        result = DisplayMode.Camembert;
                                    }
                                    else
                                    {
                                        if (value == "R84S42S35")
                                        {
                                            result = DisplayMode.Graphique;
                                        }
                                        else
                                        {
                                            if (value == "R84S42S36")
                                            {
                                                result = DisplayMode.Jauge;
                                            }
                                            else
                                            {
                                                if (value == "R84S42S32")
                                                {
                                                    result = DisplayMode.Titre;
                                                }
                                                else
                                                {
                                                    // Reached for any unlisted code, including the two
                                                    // codes FormatControlType emits for TableauCroiseTcd
                                                    // and ListingTcd, so those two cannot be parsed
                                                    // back.
                                                    throw new InterneException("js.StringToEnum: " + value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// ZoneLibre and ZoneSurChamp are accepted by ParseControlType but have no case in this switch,
    /// so formatting either of them reaches the default branch and throws.
    /// </summary>
    internal static string FormatControlType(DisplayMode mode)
    {
        string result;
        switch (mode)
        {
            case DisplayMode.TableauCroise:
                result = "R84S42S26";
                break;
            case DisplayMode.Listing:
                result = "R84S42S27";
                break;
            case DisplayMode.Cellule:
                result = "R84S42S28";
                break;
            case DisplayMode.ListeDeroulante:
                result = "R84S42S31";
                break;
            case DisplayMode.Invite:
                result = "R84S42S33";
                break;
            case DisplayMode.Camembert:
                result = "R84S42S34";
                break;
            case DisplayMode.Graphique:
                result = "R84S42S35";
                break;
            case DisplayMode.Jauge:
                result = "R84S42S36";
                break;
            case DisplayMode.Titre:
                result = "R84S42S32";
                break;
            case DisplayMode.TableauCroiseTcd:
                result = "R84S42S37";
                break;
            case DisplayMode.ListingTcd:
                result = "R84S42S40";
                break;
            // The exception carries the rejected mode as its actual value and passes no message
            // text.
            default:
                throw new ArgumentOutOfRangeException("consumerTypeEnum", mode, null);
        }

        return result;
    }
}
