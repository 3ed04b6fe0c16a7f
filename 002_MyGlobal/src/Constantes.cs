namespace MyGlobal
{
    /// <summary>Names and links that the portal's pages and controllers share.</summary>
    public static class Constantes
    {
        /// <summary>The administrator's account inside a project.</summary>
        public const string s_AdminUserName = "admin";

        /// <summary>The guest account through which embedded reports are opened.</summary>
        public const string s_GuestName = "EMBEDDED";

        public const string s_BasePath = "~/App_Data";

        public const string s_Logs = "/Logs/";

        public const string LIEN_PAGE_DEFAULT = "~/Login.aspx";

        public const string QUERY_PROJET_ID = "IdProjet";

        public const string QUERY_IS_AUTO = "IsAuto";

        public static class ACCES_GLOBAL
        {
            /// <summary>The demonstration account, which has no portal home page.</summary>
            public const string LIGNE_USER2 = "demo";
        }
    }

    public static class UrlPath
    {
        /// <summary>The site's root path, prefixed to absolute links ("" for a site at /).</summary>
        public const string HttpRacine = "";
    }

    public static class GlobalWeb
    {
        /// <summary>The account the administrator signs in under; the admin gate lets it through.</summary>
        public const string anonymousUser = Constantes.s_AdminUserName;

        /// <summary>The folder of the private zone, under the site root.</summary>
        public const string repZonePrivePur = "/private";
    }

    public static class VariablesSessions
    {
        public const string ShowPassword = "ShowPassword";
    }
}
