internal static partial class Iterators {
    /// <summary>
    /// These are static readonly fields, so they can be assigned only by a static initializer or
    /// constructor, and every caller sees the same array instances.
    /// </summary>
    internal static readonly mrFormatCellule.TDispositionCelluleType[] LeftDispositions;
    internal static readonly mrFormatCellule.TDispositionCelluleType[] CenterDispositions;
    internal static readonly mrFormatCellule.TDispositionCelluleType[] RightDispositions;
    /// <summary>
    /// Each AsEnumerable overload only forwards to a conversion helper, so callers can write
    /// source.AsEnumerable() over report-engine lists. This one also passes the project through to
    /// the workbook conversion.
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<Center.Classes.MyReportDotNet.MyClasseur> AsEnumerable(this mrReporting.TmrReportingList source, Center.Classes.MyReportDotNet.MyProjet myProjet) {
        return TmrListToListMyClasseur(source, myProjet);
    }
    internal static System.Collections.Generic.IEnumerable<Center.Classes.MyReportDotNet.MyPage> AsEnumerable(this mrPage.TmrPageList source) {
        return TmrListToListMyPage(source);
    }
    internal static System.Collections.Generic.IEnumerable<Center.Classes.MyReportDotNet.MyReport_> AsEnumerable(this mrReport.TmrReportList source) {
        return TmrListToListMyReport(source);
    }
    /// <summary>
    /// The table array and the record list both go through TableauToList, with the overload chosen
    /// by the argument type.
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<Center.Classes.MyReportDotNet.MyTableau> AsEnumerable(this mrMoteurDimension.TmrTableauSimple[] source) {
        return TableauToList(source);
    }
    internal static System.Collections.Generic.IEnumerable<TableItem> AsEnumerable(this mrChampReport.TmrChampReportList source) {
        return TmrListToListTableItem(source);
    }
    internal static System.Collections.Generic.IEnumerable<string> AsEnumerable(this mrCouleur.TmrCouleurList source) {
        return TmrListToListHtml(source);
    }
    internal static System.Collections.Generic.IEnumerable<Center.Classes.MyReportDotNet.MyFusion> AsEnumerable(this mrFusion.TmrFusionList source) {
        return TListToListMyFusion(source);
    }
    internal static System.Collections.Generic.IEnumerable<int> AsEnumerable(this mrTaille.TmrTailleList source) {
        return TmrListToListTaille(source);
    }
    internal static System.Collections.Generic.IEnumerable<Center.Classes.MyReportDotNet.MyEnregistrement> AsEnumerable(this mrMoteurDimension.TmrEnregistrementList source) {
        return TableauToList(source);
    }
    internal static System.Collections.Generic.IEnumerable<int> AsEnumerable(this mrMoteurDimension.TmrIndexList source) {
        return TListToListIndex(source);
    }
    internal static System.Collections.Generic.IEnumerable<string> AsEnumerable(this Borland.Vcl.TStringList source) {
        return TmrListToListString(source);
    }
    /// <summary>
    /// True only when the field is checked and, read as a TmrChampBI, visible. Because &amp;&amp;
    /// short-circuits, the cast is attempted only for checked fields, and it throws
    /// InvalidCastException if such a field is not a TmrChampBI.
    /// </summary>
    internal static bool IsCheckedAndVisible(mrChampReport.TmrChampReport champ) {
        return champ.IsChecked && ((mrChampBI.TmrChampBI)champ).IsVisible;
    }
    /// <summary>
    /// Maps a format name to TFormatType by exact, case-sensitive comparison against table strings,
    /// tested in a fixed order where the first match wins. A name that matches none throws
    /// ArgumentException, with the name appended to the message.
    /// </summary>
    internal static mrConstante.TFormatType ParseFormatType(string name) {
        mrConstante.TFormatType result;
        // Each comparison fetches its string through StringTable.GetString, so a name matched
        // late, or not at all, costs up to twelve cache lookups.
        if (name == StringTable.GetString(503616835))
            result = mrConstante.TFormatType.Defaut;
        else if (name == StringTable.GetString(503616825))
            result = mrConstante.TFormatType.Date;
        else if (name == StringTable.GetString(503616821))
            result = mrConstante.TFormatType.DateIso;
        else if (name == StringTable.GetString(503616773))
            result = mrConstante.TFormatType.DateIso8;
        else if (name == StringTable.GetString(503617002))
            result = mrConstante.TFormatType.Heure;
        else if (name == StringTable.GetString(503616998))
            result = mrConstante.TFormatType.EntierPositif;
        else if (name == StringTable.GetString(503617012))
            result = mrConstante.TFormatType.EntierMilliers;
        else if (name == StringTable.GetString(503616960))
            result = mrConstante.TFormatType.Exposant;
        else if (name == StringTable.GetString(503616990))
            result = mrConstante.TFormatType.Fiche;
        else if (name == StringTable.GetString(503616939))
            result = mrConstante.TFormatType.Filtre;
        else if (name == StringTable.GetString(503616935))
            result = mrConstante.TFormatType.FiltreEt;
        else if (name == StringTable.GetString(503616851))
            result = mrConstante.TFormatType.LibelleChampDroite;
        else
            throw new System.ArgumentException(StringTable.GetString(503616949) + name);
        return result;
    }
    /// <summary>
    /// Converts the three known formatting kinds one to one. Any other value throws
    /// ArgumentException, with the value's name appended to the message.
    /// </summary>
    internal static MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat ToAffectationFormat(this mrConstante.TFormatageType e) {
        if (e == mrConstante.TFormatageType.Aucun) {
            return MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat.Aucun;
        }
        if (e == mrConstante.TFormatageType.Personnalise) {
            return MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat.Personnalise;
        }
        if (e == mrConstante.TFormatageType.Automatique) {
            return MyBuilder.Wrapper.BI.MyEnum.EnumAffectationFormat.Automatique;
        }
        throw new System.ArgumentException(StringTable.GetString(503616622) + e.ToString());
    }
}
