using MyGlobal.FW.Cryptage;

namespace Center.Classes
{
    /// <summary>What an embedded reporting is opened with: project, reporting, user and attributes.</summary>
    public sealed class EmbeddedTokenData
    {
        public EmbeddedTokenData(string projet, string reporting, string utilisateur, string attributs)
        {
            Projet = projet;
            Reporting = reporting;
            Utilisateur = utilisateur;
            Attributs = attributs;
        }

        public string Projet { get; }

        public string Reporting { get; }

        public string Utilisateur { get; }

        public string Attributs { get; }
    }

    public static class EmbeddedTokenEncoder
    {
        /// <summary>
        /// The query string of the embedded page: "token=" and the four values joined by '?',
        /// encrypted with MyDES and URL-encoded.
        /// </summary>
        public static string Encode(EmbeddedTokenData donnees)
        {
            return "token=" + System.Web.HttpUtility.UrlEncode(MyDES.Crypter(string.Join("?", donnees.Projet, donnees.Reporting, donnees.Utilisateur, donnees.Attributs ?? string.Empty)));
        }
    }
}
