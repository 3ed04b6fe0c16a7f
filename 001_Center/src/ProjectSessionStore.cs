/*
 * Keeps MyProjet objects in the application-wide ASP.NET Cache, shared by all requests, under keys
 * beginning "PROJ_". Three key shapes exist: a plain key, a project-plus-color key and a project
 * prefix key for the current version. Each getter must build the same key shape as its setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using Center.Classes.MyReportDotNet;

internal static class ProjectSessionStore
{
    private static string BuildKey(string key)
    {
        return "PROJ_" + key;
    }

    private static string BuildColorKey(string projectName, string color)
    {
        return "PROJ_" + projectName + "_color_" + color;
    }

    /// <summary>
    /// Cache.Add leaves an existing entry in place rather than replacing it, so saving under a key
    /// already present keeps the older project. The entry expires after 30 days without access.
    /// </summary>
    internal static void SaveToAppSession(HttpContext context, MyProjet projet, string key)
    {
        context.Cache.Add(ProjectSessionStore.BuildKey(key), projet, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(30, 0, 0, 0), CacheItemPriority.AboveNormal, null);
    }

    /// <summary>
    /// Key example: project "Ventes" with color "bleu" gives "PROJ_Ventes_color_bleu". The sliding
    /// expiration here is one day.
    /// </summary>
    internal static void SaveToCenterAppSession(HttpContext context, MyProjet projet, string color)
    {
        context.Cache.Add(ProjectSessionStore.BuildColorKey(projet.GetProjectName(), color), projet, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(1, 0, 0, 0), CacheItemPriority.AboveNormal, null);
    }

    internal static MyProjet GetFromCenterAppSession(HttpContext context, string key)
    {
        return (context.Cache[ProjectSessionStore.BuildKey(key)] != null) ? (MyProjet)context.Cache[ProjectSessionStore.BuildKey(key)] : null;
    }

    internal static MyProjet GetFromCenterAppSession(HttpContext context, string projectName, string color)
    {
        return (context.Cache[ProjectSessionStore.BuildColorKey(projectName, color)] != null) ? (MyProjet)context.Cache[ProjectSessionStore.BuildColorKey(projectName, color)] : null;
    }

    internal static bool Contains(string key)
    {
        return HttpContext.Current.Cache[ProjectSessionStore.BuildKey(key)] != null;
    }

    internal static void Remove(string key)
    {
        if (HttpContext.Current.Cache[ProjectSessionStore.BuildKey(key)] != null)
        {
            HttpContext.Current.Cache.Remove(ProjectSessionStore.BuildKey(key));
        }
    }

    private static string BuildPrefixKey(string projectName)
    {
        return "PROJ_" + projectName + "_";
    }

    internal static MyProjet GetCenterSystemVersionCourante(HttpContext context, string projectName)
    {
        return (context.Cache[ProjectSessionStore.BuildPrefixKey(projectName)] != null) ? (MyProjet)context.Cache[ProjectSessionStore.BuildPrefixKey(projectName)] : null;
    }

    /// <summary>
    /// The key is "PROJ_" plus the project name plus "_", which is also the prefix that
    /// Remove(context, projectName) clears. Clearing a project therefore drops this entry together
    /// with its color entries.
    /// </summary>
    internal static void SetCenterSystemVersionCourante(HttpContext context, MyProjet projet)
    {
        context.Cache.Add(ProjectSessionStore.BuildPrefixKey(projet.GetProjectName()), projet, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(30, 0, 0, 0), CacheItemPriority.AboveNormal, null);
    }

    public static void Remove(HttpContext context, string projectName)
    {
        string prefix = ProjectSessionStore.BuildPrefixKey(projectName);
        // Keys are collected into a list before any removal, so the cache is not modified while it
        // is being enumerated. The prefix "PROJ_A_" skips "PROJ_AB_x" but does match a plain key
        // saved as "A_x".
        List<string> keys = (from x in context.Cache.OfType<DictionaryEntry>()
                             select x.Key.ToString() into x
                             where x.StartsWith(prefix)
                             select x).ToList<string>();
        foreach (string cle in keys)
        {
            context.Cache.Remove(cle);
        }
    }
}
