/*
 * Writes one stylesheet as text/css: the NumeroResultat query value picks the entry of
 * StyleSheetProvider's script list to send, and index 0 is used when the parameter is absent.
 */
using System.Web;
using System.Web.Script.Serialization;

namespace Center.HttpHandler
{
	public class StyleHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		public StyleHandler() {}

		public bool IsReusable
		{
			get { return false; }
		}
		public void ProcessRequest(HttpContext context)
		{
		    int index = 0;
		    context.Response.ContentType = "text/css";
		    if (context.Request.QueryString["NumeroResultat"] != null)
		        index = int.Parse(context.Request.QueryString["NumeroResultat"]);
			var scripts = StyleSheetProvider.Instance().GetScriptNecessaire();
			if (scripts != null)
			    context.Response.Write(scripts[index]);
		}
	}
}
