namespace Center
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// Porte d'entrée de la centrale
    /// </summary>
    public partial class Simple : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Empty handler; this master page sets nothing up when it loads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
