/*
 * Plays the browser's part against WebForms pages. Champs scrapes the fields a page would post
 * back, Formulaire encodes them for HoteWeb.Demander, and Soumettre does a full GET then POST over
 * an HttpClient. Parsing uses regular expressions over the HTML, so only double-quoted attributes
 * are seen.
 */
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
        public static async Task<HttpResponseMessage> Soumettre(HttpClient client, string url, IDictionary<string, string> champs)
        {
            // The page is fetched first so the post carries its current hidden fields, such as
            // view state.
            var page = await client.GetAsync(url);
            string html = await page.Content.ReadAsStringAsync();
            var formulaire = Champs(html);
            // Given fields replace scraped fields of the same name and add any new ones.
            foreach (var champ in champs)
                formulaire[champ.Key] = champ.Value;
            var requete = new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(formulaire) };
            // Cookies are carried by hand, keeping only the name=value part of each Set-Cookie,
            // because the SiteFixture client keeps no cookies itself.
            if (page.Headers.TryGetValues("Set-Cookie", out var cookies))
                requete.Headers.Add("Cookie", string.Join("; ", cookies.Select(c => c.Split(';')[0])));
            return await client.SendAsync(requete);
        }

        /// <summary>The fields a browser would post back from a page: hidden and text inputs, checked boxes, selected options.</summary>
        public static Dictionary<string, string> Champs(string html)
        {
            var champs = new Dictionary<string, string>();
            foreach (Match entree in Regex.Matches(html, "<input[^>]*>"))
            {
                string balise = entree.Value;
                string nom = Attribut(balise, "name"), type = Attribut(balise, "type") ?? "text";
                // Buttons are skipped because a browser posts only the one that was clicked.
                // Checkboxes and radios count as checked when the tag contains the text "checked"
                // anywhere.
                if (nom == null || type == "submit" || type == "button" || type == "image" || ((type == "checkbox" || type == "radio") && !balise.Contains("checked")))
                    continue;
                // A checked box with no value posts "on", as browsers do, and values are
                // HTML-decoded, so "&amp;" becomes "&". A later input with the same name replaces
                // an earlier one.
                champs[nom] = HttpUtility.HtmlDecode(Attribut(balise, "value") ?? (type == "checkbox" ? "on" : string.Empty));
            }
            // A list adds no field when its name is not double-quoted or when no option has
            // selected="selected", whether that attribute comes before or after value.
            foreach (Match liste in Regex.Matches(html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var choisie = Regex.Match(liste.Groups[2].Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected=\"selected\"");
                if (choisie.Success)
                    champs[liste.Groups[1].Value] = choisie.Groups[1].Success ? choisie.Groups[1].Value : choisie.Groups[2].Value;
            }
            return champs;
        }

        /// <summary>The fields as an application/x-www-form-urlencoded body.</summary>
        public static string Formulaire(IDictionary<string, string> champs)
        {
            // For example, key "ctl00$NewPassword" with value "a b" gives
            // "ctl00%24NewPassword=a+b".
            return string.Join("&", champs.Select(c => HttpUtility.UrlEncode(c.Key) + "=" + HttpUtility.UrlEncode(c.Value)));
        }

        private static string Attribut(string balise, string nom)
        {
            // Needs whitespace before the attribute name and double quotes around the value. The
            // value is returned raw, not decoded, and the result is null when the attribute is
            // absent.
            var valeur = Regex.Match(balise, "\\s" + nom + "=\"([^\"]*)\"");
            return valeur.Success ? valeur.Groups[1].Value : null;
        }

        public static async Task<dynamic> Json(HttpResponseMessage reponse)
        {
            // JavaScriptSerializer returns nested dictionaries and arrays, which the tests read
            // through dynamic.
            return new JavaScriptSerializer().DeserializeObject(await reponse.Content.ReadAsStringAsync());
        }
    }
}
