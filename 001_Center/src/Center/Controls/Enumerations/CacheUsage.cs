namespace Center.Controls.Enumerations
{
    /// <summary>Where a templated control keeps its data sources: in the control, or in the application cache.</summary>
    public enum CacheUsage
    {
        None,
        Application,
    }
}
