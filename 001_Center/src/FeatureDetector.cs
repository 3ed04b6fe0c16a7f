/*
 * Decides once, in the static constructor, whether the type named by a StringTable entry can be
 * resolved; any exception counts as unavailable, and IsAvailable returns the cached answer.
 */
using Center.Classes.Serialisation;
using MyGlobal.FW.Classe;
using System;
using System.Management;
using System.Web;
using Center.Classes;
using Center.Classes.MyReportDotNet;

internal static class FeatureDetector
{
    #region attributs static
    private static readonly Boolean isAvailable;
    #endregion

    static FeatureDetector()
    {
        try
        {
            isAvailable = Type.GetType(StringTable.aqn(503623336)) != null;
        }
        catch
        {
            isAvailable = false;
        }
    }

    public static Boolean IsAvailable() => isAvailable;
}
