using Center.Classes.GestionStyles;

/// <summary>
/// The style sheets generated for the signed-in user, held by StyleManager in the session and
/// served by HttpHandler/StyleHandler.ashx (entry "NumeroResultat").
/// </summary>
internal sealed class StyleSheetProvider
{
    private static readonly StyleSheetProvider instance = new StyleSheetProvider();

    internal static StyleSheetProvider Instance() => instance;

    /// <summary>The style sheets of the session, or null when none has been generated.</summary>
    internal string[] GetScriptNecessaire() => StyleManager.Singleton.Styles;

    /// <summary>Marks the style sheets as up to date (true) or to be generated again (false).</summary>
    internal void SetIsActive(bool isActive) => StyleManager.Singleton.IsUpToDate = isActive;

    /// <summary>Drops the session's style sheets; isActive says whether they count as up to date.</summary>
    internal void Reset(bool isActive)
    {
        if (System.Web.HttpContext.Current?.Session == null)
            return;
        StyleManager.Singleton.Styles = null;
        StyleManager.Singleton.IsUpToDate = isActive;
    }
}
