/*
 * Splits a set of rectangular ranges into a nested layout of columns and lines. EnColonnes groups
 * the ranges that EstDansLaColonne links, and EnLignes groups those that EstDansLaLigne links.
 * EnLignes calls EnColonnes on every group, and EnColonnes calls EnLignes on groups of two or
 * more, so columns hold lines and lines hold columns. Both methods are lazy and copy their input
 * at the first MoveNext. Sizes flow upward: a line sums its columns, and a column takes the size
 * of its first line or the Largeur of its single range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Center.Classes.MyReportDotNet;
using mrComponent;

namespace Center.Classes
{
    public static partial class Convertisseur
    {
        public static IEnumerable<Colonne> EnColonnes(IEnumerable<MyFusion> aFusions, IEnumerable<MyReport_> aReports)
        {
            // Each grouped range is removed from this copy, so the caller's sequence is untouched
            // and the outer loop ends once the copy is empty.
            List<MyFusion> restantes = aFusions.ToList();
            while (EnumerableHelper.HasItems(restantes))
            {
                List<MyFusion> groupe = new List<MyFusion>();
                MyFusion fusion;
                do
                {
                    // The predicate sees the group as it grows, and each pass rescans the
                    // remaining ranges from the start, so a range skipped earlier can join after a
                    // later member is added.
                    Func<MyFusion, bool> voisine = f => EstDansLaColonne(groupe, f);
                    if (groupe.Count == 0)
                    {
                        fusion = restantes.First();
                    }
                    else
                    {
                        fusion = restantes.FirstOrDefault(voisine);
                    }
                    if (fusion != null)
                    {
                        groupe.Add(fusion);
                        restantes.Remove(fusion);
                    }
                } while (fusion != null);

                Colonne colonne = new Colonne { Position = groupe.Min(f => PositionColonne(f)) };
                if (groupe.Count > 1)
                {
                    colonne.Lignes.AddRange(EnLignes(groupe, aReports));
                    // This is read before the sort below, so it is the size of the first line
                    // EnLignes produced, not of the lowest-positioned line.
                    colonne.Taille = colonne.Lignes.First().Taille;
                }
                else
                {
                    MyFusion premiere = groupe.First();
                    // Stays null when no report matches the single range.
                    colonne.Report = aReports.FirstOrDefault(r => ReportCorrespond(r, premiere));
                    colonne.Taille = premiere.Largeur;
                }
                colonne.Lignes.Sort(ComparerLignes);
                yield return colonne;
            }
        }

        public static IEnumerable<Ligne> EnLignes(IEnumerable<MyFusion> aFusions, IEnumerable<MyReport_> aReports)
        {
            List<MyFusion> restantes = aFusions.ToList();
            while (EnumerableHelper.HasItems(restantes))
            {
                List<MyFusion> groupe = new List<MyFusion>();
                MyFusion fusion;
                do
                {
                    Func<MyFusion, bool> voisine = f => EstDansLaLigne(groupe, f);
                    if (groupe.Count == 0)
                    {
                        fusion = restantes.First();
                    }
                    else
                    {
                        fusion = restantes.FirstOrDefault(voisine);
                    }
                    if (fusion != null)
                    {
                        groupe.Add(fusion);
                        restantes.Remove(fusion);
                    }
                } while (fusion != null);

                Ligne ligne = new Ligne { Position = groupe.Min(f => PositionLigne(f)) };
                ligne.Colonnes.AddRange(EnColonnes(groupe, aReports));
                foreach (Colonne colonne in ligne.Colonnes)
                {
                    // For example, columns of sizes 3 and 5 add 8 to the line's Taille.
                    ligne.Taille += colonne.Taille;
                }
                ligne.Colonnes.Sort(ComparerColonnes);
                yield return ligne;
            }
        }
    }
}
