// Replacement for AjaxControlToolkit's ModalPopupExtender, which the registry does not serve: it
// hides its popup panel, and shows it over the page when its target control is clicked or when
// the server calls Show().
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool _show;

        /// <summary>The control whose click opens the popup.</summary>
        public string TargetControlID { get; set; }

        /// <summary>The panel shown as the popup.</summary>
        public string PopupControlID { get; set; }

        /// <summary>A control inside the popup whose click closes it.</summary>
        public string CancelControlID { get; set; }

        /// <summary>The CSS class of the layer behind the popup.</summary>
        public string BackgroundCssClass { get; set; }

        public bool Enabled
        {
            get { return (bool?)ViewState["Enabled"] ?? true; }
            set { ViewState["Enabled"] = value; }
        }

        /// <summary>Shows the popup when the page is rendered.</summary>
        public void Show()
        {
            _show = true;
        }

        public void Hide()
        {
            _show = false;
        }

        /// <summary>Finds a control by ID in this control's naming container, then in the containers above it.</summary>
        private Control Trouver(string id)
        {
            for (Control conteneur = NamingContainer; id != null && conteneur != null; conteneur = conteneur.NamingContainer)
            {
                Control trouve = conteneur.FindControl(id);
                if (trouve != null)
                    return trouve;
            }
            return null;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Control popup = Trouver(PopupControlID);
            if (popup == null || !Enabled)
                return;
            Control target = Trouver(TargetControlID);
            Control cancel = Trouver(CancelControlID);
            string id = popup.ClientID;
            writer.Write("<script type=\"text/javascript\">(function(){{"
                + "var p=document.getElementById('{0}');if(!p)return;"
                + "function show(){{p.style.display='block';p.style.position='fixed';p.style.left='50%';p.style.top='30%';p.style.transform='translate(-50%,-30%)';p.style.zIndex='10001';return false;}}"
                + "function hide(){{p.style.display='none';return false;}}"
                + "{1}{2}{3}}})();</script>",
                id,
                target == null ? string.Empty : string.Format("var t=document.getElementById('{0}');if(t)t.onclick=show;", target.ClientID),
                cancel == null ? string.Empty : string.Format("var c=document.getElementById('{0}');if(c)c.onclick=hide;", cancel.ClientID),
                _show ? "show();" : "hide();");
        }
    }
}
