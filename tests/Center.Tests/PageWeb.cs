using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Script.Serialization;

namespace Center.Tests
{
    /// <summary>Reads a WebForms page and posts its form back, as a browser does; reads JSON answers.</summary>
    public static class PageWeb
    {
        private static readonly Regex ChampCache = new Regex("<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"");

        public static async Task<HttpResponseMessage> Soumettre(HttpClient client, string url, IDictionary<string, string> champs)
        {
            var page = await client.GetAsync(url);
            string html = await page.Content.ReadAsStringAsync();
            var formulaire = ChampCache.Matches(html).Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => HttpUtility.HtmlDecode(m.Groups[2].Value));
            foreach (var champ in champs)
                formulaire[champ.Key] = champ.Value;
            var requete = new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(formulaire) };
            if (page.Headers.TryGetValues("Set-Cookie", out var cookies))
                requete.Headers.Add("Cookie", string.Join("; ", cookies.Select(c => c.Split(';')[0])));
            return await client.SendAsync(requete);
        }

        public static async Task<dynamic> Json(HttpResponseMessage reponse)
        {
            return new JavaScriptSerializer().DeserializeObject(await reponse.Content.ReadAsStringAsync());
        }
    }
}
