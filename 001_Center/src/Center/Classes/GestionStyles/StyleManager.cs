/*
 * Keeps style information per user session behind a single shared instance that holds no data of
 * its own. Both properties read and write HttpContext.Current.Session under their own names, so
 * values differ per session and need a request context. RecupererLienCss turns the stored Styles
 * array into stylesheet link tags, one per line.
 */
using System;
using System.Web;

namespace Center.Classes.GestionStyles
{
    public sealed class StyleManager
    {
        #region Constantes

        public const string INDEX = "Index";

        #endregion Constantes

        #region Singleton

        /// <summary>
        /// Created lazily on first access; the lock in Singleton ensures at most one instance is
        /// built.
        /// </summary>
        private static StyleManager _instance;

        private static readonly object _verrou = new object();

        private StyleManager()
        {
        }

        public static StyleManager Singleton
        {
            get
            {
                lock (_verrou)
                {
                    return _instance ?? (_instance = new StyleManager());
                }
            }
        }

        #endregion Singleton

        #region Propriétés

        /// <summary>
        /// Indicateur de mis à jour de syle
        /// </summary>
        public bool IsUpToDate
        {
            // A missing session entry reads as false.
            get => HttpContext.Current.Session[nameof(IsUpToDate)] == null ? false  : (bool)HttpContext.Current.Session[nameof(IsUpToDate)];
            set => HttpContext.Current.Session[nameof(IsUpToDate)] = value;
        }

        public string[] Styles
        {
            get => HttpContext.Current.Session[nameof(Styles)] == null ? null : (string[])HttpContext.Current.Session[nameof(Styles)];
            set => HttpContext.Current.Session[nameof(Styles)] = value;
        }

        #endregion Propriétés

        #region Méthodes publiques

        /// <summary>
        /// Returns an empty string for null or empty Styles. For ComWeb, each entry becomes a
        /// direct link tag. Otherwise each entry points to StyleHandler.ashx by index, e.g. index 0
        /// gives &lt;link id="RunatServerIdCenter"
        /// href="{IdCenter.BaseURL}/HttpHandler/StyleHandler.ashx?NumeroResultat=0"
        /// rel="stylesheet" /&gt;, with the braces left literal in the output.
        /// </summary>
        public string RecupererLienCss(bool isComWeb)
        {
            var styles = Styles;
            if (styles == null)
            {
                return string.Empty;
            }

            var retour = string.Empty;
            for (int i = 0; i < styles.Length; i++)
            {
                if (i != 0)
                {
                    retour += Environment.NewLine;
                }

                if (isComWeb)
                {
                    retour += @"<link href=""" + styles[i] + @""" rel=""stylesheet"" />";
                }
                else
                {
                    retour += string.Format(@"<link id=""{0}{1}"" href=""{{{1}.BaseURL}}/HttpHandler/StyleHandler.ashx?NumeroResultat={2}"" rel=""stylesheet"" />", "RunatServer", "IdCenter", i);
                }
            }
            return retour;
        }
        #endregion Méthodes publiques
    }
}
