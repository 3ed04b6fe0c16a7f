/*
 * Lays out MyFusion items as a nested grid. ToColonnes and ToLignes call each other: each greedily
 * groups the remaining fusions and hands groups of more than one fusion to the other method, which
 * splits them along the other axis. Columns are placed by their smallest Gauche and rows by their
 * smallest Haut. A lone fusion ends the recursion and is matched to a report.
 */
using Center.Classes.MyReportDotNet; using System; using System.Collections.Generic; using System.Linq;
namespace Center.Classes
{
	public static partial class Convertisseur
	{
		public static IEnumerable<Colonne> ToColonnes(this IEnumerable<MyFusion> aFusions, List<MyReport_> aReports)
		{
			List<MyFusion> restantes = aFusions.ToList();
			// Each pass removes at least the first remaining fusion, so the loop ends once every
			// fusion belongs to exactly one column.
			while (CollectionHelper.HasElements(restantes))
			{
				List<MyFusion> myFusions = new List<MyFusion>();
				MyFusion myFusion;
				do
				{
					if (myFusions.Count == 0)
					{
						myFusion = restantes.First<MyFusion>();
					}
					else
					{
						// Fusions that MemeColonne links to the growing group keep being added
						// until none is left, so the grouping is transitive.
						myFusion = restantes.FirstOrDefault<MyFusion>(mFi => MemeColonne(mFi, myFusions));
					}
					if (myFusion != null)
					{
						myFusions.Add(myFusion);
						restantes.Remove(myFusion);
					}
				}
				while (myFusion != null);
				Colonne colonne = new Colonne()
				{
					Position = (
						from mFi in myFusions
						select mFi.Gauche).Min()
				};
				if (myFusions.Count > 1)
				{
					colonne.Lignes.AddRange(myFusions.ToLignes(aReports));
					// The height comes from the first row in ToLignes' grouping order, because the
					// sort by position runs after this line.
					colonne.Taille = colonne.Lignes.First<Ligne>().Taille;
				}
				else
				{
					MyFusion fusion = myFusions.First<MyFusion>();
					colonne.Report = aReports.FirstOrDefault<MyReport_>(r => CorrespondAuReport(r, fusion));
					colonne.Taille = fusion.rowCount;
				}
				colonne.Lignes.Sort((Ligne c, Ligne d) => c.Position.CompareTo(d.Position));
				yield return colonne;
			}
		}

		public static IEnumerable<Ligne> ToLignes(this IEnumerable<MyFusion> aFusions, List<MyReport_> aReports)
		{
			List<MyFusion> restantes = aFusions.ToList();
			while (CollectionHelper.HasElements(restantes))
			{
				List<MyFusion> myFusions = new List<MyFusion>();
				MyFusion myFusion;
				do
				{
					if (myFusions.Count == 0)
					{
						myFusion = restantes.First<MyFusion>();
					}
					else
					{
						myFusion = restantes.FirstOrDefault<MyFusion>(mFi => MemeLigne(mFi, myFusions));
					}
					if (myFusion != null)
					{
						myFusions.Add(myFusion);
						restantes.Remove(myFusion);
					}
				}
				while (myFusion != null);
				Ligne ligne = new Ligne()
				{
					Position = (
						from mFi in myFusions
						select mFi.Haut).Min()
				};
				ligne.Colonnes.AddRange(myFusions.ToColonnes(aReports));
				foreach (Colonne colonne in ligne.Colonnes)
				{
					// Each column's height is added to the row's Taille, so columns of 3 and 5 add
					// 8.
					ligne.Taille = ligne.Taille + colonne.Taille;
				}
				ligne.Colonnes.Sort((Colonne c, Colonne d) => c.Position.CompareTo(d.Position));
				yield return ligne;
			}
		}
	}
}
