namespace BisRefCenter
{
    public static class CReference
    {
        /// <summary>The value of a key of Web.config's appSettings; "" when the key is absent.</summary>
        public static string GetValueWebConfig(string cle)
        {
            return System.Configuration.ConfigurationManager.AppSettings[cle] ?? string.Empty;
        }
    }
}
