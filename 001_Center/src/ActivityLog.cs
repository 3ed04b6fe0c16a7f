using System;
using System.IO;
using System.Text;
using System.Web;

/// <summary>
/// The site's activity log: one tab-separated line per event in App_Data/ActivityLog.txt. Write
/// takes either a request and the fields of a connection event, or a message and its details with
/// an error flag.
/// </summary>
internal static class ActivityLog
{
    private static readonly object Verrou = new object();

    /// <summary>The site's App_Data folder (the application domain's base is the web root).</summary>
    internal static string CheminFichier => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "ActivityLog.txt");

    /// <summary>A connection event: who, from where, in which session, what and with what result.</summary>
    internal static void Write(HttpRequest request, string sessionId, string utilisateur, string categorie, string action, string resultat, string raison, string projet)
    {
        string adresse = request == null ? string.Empty : request.UserHostAddress;
        Ecrire("CONNEXION", adresse, sessionId, utilisateur, categorie, action, resultat, raison, projet);
    }

    /// <summary>A message with up to five details; isErreur marks it as an error.</summary>
    internal static void Write(string message, string detail1, string detail2, string detail3, string detail4, bool isErreur, string detail5)
    {
        Ecrire(isErreur ? "ERREUR" : "INFO", message, detail1, detail2, detail3, detail4, detail5);
    }

    private static void Ecrire(params string[] champs)
    {
        var ligne = new StringBuilder(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        foreach (var champ in champs)
            ligne.Append('\t').Append((champ ?? string.Empty).Replace('\t', ' ').Replace("\r", " ").Replace("\n", " "));
        lock (Verrou)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(CheminFichier));
            File.AppendAllText(CheminFichier, ligne + Environment.NewLine, new UTF8Encoding(false));
        }
    }
}
