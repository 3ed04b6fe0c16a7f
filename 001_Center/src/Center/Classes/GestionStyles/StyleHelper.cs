using System;
using System.Collections.Generic;
using System.Linq;

namespace Center.Classes.GestionStyles
{
    /// <summary>Classe statique "tooll" pour travailler avec des styles.</summary>
    /// <exclude />
    public static class StyleHelper
    {
        /// <summary>Ajouter une nouvelle propriété à la liste donnée, ou ajoute une nouvelle classe CSS avec la propriété donnée.</summary>
        /// <param name="liste">Liste des classes CSS à compléter.</param>
        /// <param name="cle">Nom de la classe CSS.</param>
        /// <param name="css">Propriété CSS à ajouter.</param>
        /// <param name="priorite">Priorité de la propriété à ajouter dans la liste.</param>
        /// <param name="isBordure">True : il s'agit uniquement d'une propriété de bordure. False : pas une bordure.</param>
        private static void AddCssInList(List<StyleCss> liste, string cle, string css, int priorite, bool isBordure)
        {
            // Classes are matched by exact, case-sensitive name, so a name appears at most once in
            // the list; a further property for the same name joins the existing entry.
            var styleCss = liste.FirstOrDefault((m => m.Nom == cle));
            if (styleCss == null)
            {
                // The bordure flag comes only from the property that creates the entry; later
                // properties for the same name do not change it.
                styleCss = new StyleCss(cle, priorite, isBordure);
                liste.Add(styleCss);
            }
            styleCss.Proprietes.Add(css);
            // An entry keeps the highest priority among its properties, e.g. adding priorities 2,
            // then 5, then 3 leaves 5.
            if (priorite > styleCss.Priorite)
            {
                styleCss.Priorite = priorite;
            }
        }

        /// <summary>Génére une liste de <see cref="T:Center.Classes.GestionStyles.StylePropertyInfo" /> depuis les <see cref="T:Center.Classes.GestionStyles.StyleCss" />.</summary>
        /// <param name="styles">Styles à transformer.</param>
        /// <param name="prefix">Ajouter un préfixé au nom de la classe CSS.</param>
        /// <returns>Les <see cref="T:Center.Classes.GestionStyles.StylePropertyInfo" /> correspondant à la liste donnée en entrée.</returns>
        public static List<StylePropertyInfo> GetStylePropertyInfoFromStyleCss(IEnumerable<StyleCss> styles, string prefix = null)
        {
            var list = new List<StylePropertyInfo>();
            foreach (var css in styles)
            {
                foreach (var prop in css.Proprietes)
                {
                    // One entry is made per property and class; with prefix "p-" and class "x" the
                    // name becomes "p-x", and a null prefix leaves the name unchanged.
                    list.Add(new StylePropertyInfo(prop, prefix != null ? prefix + css.Nom : css.Nom, css.Priorite, css.IsSpecifiqueBordure));
                }
            }
            return list;
        }

        /// <summary>Factorise une liste de <see cref="T:Center.Classes.GestionStyles.StylePropertyInfo" />.</summary>
        /// <param name="liste">Liste des <see cref="T:Center.Classes.GestionStyles.StylePropertyInfo" /> à traiter.</param>
        /// <returns>Retourne une liste de style fonctionnellement identique.</returns>
        public static List<StyleCss> FactoriserStyles(List<StylePropertyInfo> liste)
        {
            var list = new List<StyleCss>();
            // Grouping by the exact property text merges every class that declares the same
            // declaration into one selector.
            var enumerable = liste.GroupBy((tmp => tmp.CssProperty));
            foreach (var groupe in enumerable)
            {
                var proprietes = groupe.ToList<StylePropertyInfo>();
                if (proprietes.Count > 0)
                {
                    if (proprietes.Count == 1)
                    {
                        AddCssInList(list, proprietes[0].NomClasseCss, proprietes[0].CssProperty, proprietes[0].Priorite, proprietes[0].IsSpecifiqueBordure);
                    }
                    else
                    {
                        // Classes sharing a property become one comma-joined selector, e.g. "a"
                        // and "b" both with "color:red" give "a,b". Priority and bordure flag come
                        // from the first of them in input order. Properties shared by the same
                        // classes in the same order therefore land in one entry.
                        var noms = proprietes.Select(tmp => tmp.NomClasseCss).Aggregate((nom1, nom2) => nom1 + "," + nom2);
                        AddCssInList(list, noms, proprietes[0].CssProperty, proprietes[0].Priorite, proprietes[0].IsSpecifiqueBordure);
                    }
                }
            }
            // Ascending priority when the cookie setting is on, so the highest priorities come
            // last; descending otherwise. The setting is read on every comparison. List.Sort is
            // not stable, so entries of equal priority may come out in any order.
            list.Sort(delegate (StyleCss a, StyleCss b)
            {
                bool positionLesPlusSpecfiques = Configuration.ConfigurationUserCookies.Instance.PositionLesPlusSpecfiques;
                int result;
                if (positionLesPlusSpecfiques)
                {
                    result = a.Priorite.CompareTo(b.Priorite);
                }
                else
                {
                    result = b.Priorite.CompareTo(a.Priorite);
                }
                return result;
            }
            );
            return list;
        }
    }
}
