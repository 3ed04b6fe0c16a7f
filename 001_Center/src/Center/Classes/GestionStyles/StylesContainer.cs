using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Center.Classes.GestionStyles
{
    /// <summary>
    /// Conteneur de styles.
    /// </summary>
    /// <exclude />
    public class StylesContainer
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public StylesContainer()
        {
            // The three lists are created once and exposed without setters, so callers fill them
            // in place rather than replace them.
            this.dispositioncelluletypestyles = new List<StyleCssGroupe>();
            this.customstyles = new List<StyleCssCustom>();
            this.deltageneral = new List<StyleCss>();
        }

        /// <summary>
        ///  Obtient les syles pour <see cref="T:Center.Classes.Disposition.CelluleType" />.
        /// </summary>
        public List<StyleCssGroupe> DispositionCelluleTypeStyles
        {
            get
            {
                return this.dispositioncelluletypestyles;
            }
        }

        /// <summary>
        /// Obtient les personnalisations manuelles, saisies dans l'onglet Css de ???propriétés??? dans l'éditeur.
        /// </summary>
        /// <remarks>
        /// On ajoute les styles CSS pour chaque style manuel.
        /// </remarks>
        public List<StyleCssCustom> CustomStyles
        {
            get
            {
                return this.customstyles;
            }
        }

        /// <summary>
        /// obtient les styles de comparaison générés en fonction des deltas CSS (pris depuis conf.xml et enrichies de <see cref="P:Center.Configuration.ConfigurationSDK.DeltaCssGrilles" />).
        /// </summary>
        public List<StyleCss> DeltaGeneral
        {
            get
            {
                return this.deltageneral;
            }
        }

        /// <summary>
        /// Générer le CSS.
        /// </summary>
        /// <returns>Une liste de chaines de styles. Chaque string correspond à un bloc de 4096 styles.</returns>
        public string[] GenererCss()
        {
            // Collection order: cell-type groups, then custom styles, then deltas. This input
            // order decides which class's priority and bordure flag a shared property keeps in
            // FactoriserStyles.
            List<StyleCss> list = new List<StyleCss>();
            foreach (var cssgroupe in this.DispositionCelluleTypeStyles)
            {
                list.AddRange(cssgroupe.GenerateOutputStyles());
            }
            foreach (var customcss in this.customstyles)
            {
                list.AddRange(customcss.GenerateOutputStyles());
            }
            list.AddRange(this.deltageneral);
            // A null prefix keeps class names as they are.
            var stylePropertyInfoFromStyleCss = StyleHelper.GetStylePropertyInfoFromStyleCss(list, null);
            var liste = StyleHelper.FactoriserStyles(stylePropertyInfoFromStyleCss);
            var feuilles = new List<string>();
            var stringBuilder = new StringBuilder();
            // i walks the factorised list and j counts entries in the current sheet. A sheet holds
            // at most 4096 class entries, not properties: 4097 entries give sheets of 4096 and 1,
            // exactly 4096 give a single sheet.
            for (int i = 0, j = 0; i < liste.Count; i++, j++)
            {
                if (j == 4096)
                {
                    feuilles.Add(stringBuilder.ToString());
                    stringBuilder.Clear();
                    j = 0;
                }
                stringBuilder.Append(liste[i].ToString());
            }
            // Adds the last partial sheet; with no styles at all the result is an empty array.
            if (stringBuilder.Length != 0)
            {
                feuilles.Add(stringBuilder.ToString());
            }
            return feuilles.ToArray();
        }

        /// <summary>
        /// Styles d'un groupes de cellules (<see cref="T:Center.Classes.Disposition.CelluleType" />).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<StyleCssGroupe> dispositioncelluletypestyles;

        /// <summary>
        /// Styles personnalisés.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<StyleCssCustom> customstyles;

        /// <summary>
        /// Styles générés en fonction des deltas se trouvant dans la conf, onglet Ligne et Colonne.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<StyleCss> deltageneral;
    }
}
