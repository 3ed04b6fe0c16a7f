/*
 * This is a ValidationSummary that, after normal prerendering, registers a ScriptManager startup
 * script. The script sets the summary element's display to block, which also covers asynchronous
 * postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Center.Classes
{
    [ToolboxData("")]
    public class AjaxValidationSummary : ValidationSummary
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), this.ClientID,
                                                "document.getElementById('" + this.ClientID + "').style.display = 'block';", true);
        }   
    }
}
