namespace Center.Controls.BaseTemplate.Interfaces
{
    /// <summary>A control built from a template, whose controls are found by ID.</summary>
    public interface ITemplateHelper
    {
        T FindControl<T>(string controlID) where T : class;
    }
}
