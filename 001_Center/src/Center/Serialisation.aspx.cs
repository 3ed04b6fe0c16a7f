namespace Center
{
    /// <summary>The licence screen (SerialisationControl), for the administrator.</summary>
    [Center.HttpModule.CenterSecurity(IsAdminHandler = true)]
    public partial class Serialisation : System.Web.UI.Page
    {
    }
}
