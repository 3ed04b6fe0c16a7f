using System.Globalization;
using System.Resources;
using System.Threading;

namespace MyGlobal
{
    /// <summary>
    /// Holds the resource manager behind Traduction and the culture its rs_ properties read.
    /// French is the neutral culture of Resources/Traduction.resx.
    /// </summary>
    public static class StringResources
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("MyGlobal.Resources.Traduction", typeof(StringResources).Assembly);

        private static CultureInfo culture;

        public static void SetCulture(CultureInfo ci)
        {
            culture = ci;
        }

        /// <summary>The culture set last, or the thread's UI culture when none was set.</summary>
        public static CultureInfo GetCulture()
        {
            return culture ?? Thread.CurrentThread.CurrentUICulture;
        }

        public static ResourceManager GetResourceManager()
        {
            return resourceManager;
        }
    }
}
