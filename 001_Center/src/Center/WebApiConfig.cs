/*
 * Registers Web API routes (attributes first, then api/{controller}/{id} with optional id), lets
 * the JSON formatter serve requests accepting text/html, and enables CORS for any origin, header
 * and method.
 */
using System.Web.Http;
using System.Net.Http.Headers;
using System.Web.Http.Cors;

namespace Center
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            config.Formatters.JsonFormatter.SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/html"));

            var cors = new EnableCorsAttribute("*", "*", "*");
            config.EnableCors(cors);
        }
    }
}
