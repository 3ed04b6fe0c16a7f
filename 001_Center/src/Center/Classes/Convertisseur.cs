using Center.Classes.MyReportDotNet; using System; using System.Collections.Generic; using System.Linq;
namespace Center.Classes
{
	public static partial class Convertisseur
	{
		public static IEnumerable<Colonne> ToColonnes(this IEnumerable<MyFusion> bpn, List<MyReport_> bpp)
		{
			// Work on a copy so removals leave the caller's sequence untouched.
			List<MyFusion> x = bpn.ToList();
			while (CollectionHelper.HasElements(x))
			{
				List<MyFusion> myFusions = new List<MyFusion>();
				MyFusion myFusion;
				// Grow the group, starting from the first remaining block, until MemeColonne
				// matches no remaining block; each pass removes one group, so the outer loop ends.
				do
				{
					if (myFusions.Count == 0)
					{
						myFusion = x.First<MyFusion>();
					}
					else
					{
						myFusion = x.FirstOrDefault<MyFusion>(mFi => MemeColonne(mFi, myFusions));
					}
					if (myFusion != null)
					{
						myFusions.Add(myFusion);
						x.Remove(myFusion);
					}
				}
				while (myFusion != null);
				Colonne colonne = new Colonne()
				{
					Position = (
						from mFi in myFusions
						select mFi.Gauche).Min()
				};
				// Several blocks are split into rows recursively; a single block is a leaf.
				if (myFusions.Count > 1)
				{
					colonne.Lignes.AddRange(myFusions.ToLignes(bpp));
					colonne.Taille = colonne.Lignes.First<Ligne>().Taille;
				}
				else
				{
					MyFusion fusion = myFusions.First<MyFusion>();
					// Report stays null when no report matches the block.
					colonne.Report = bpp.FirstOrDefault<MyReport_>(r => CorrespondAuReport(r, fusion));
					colonne.Taille = fusion.rowCount;
				}
				colonne.Lignes.Sort((Ligne c, Ligne d) => c.Position.CompareTo(d.Position));
				yield return colonne;
			}
		}

		public static IEnumerable<Ligne> ToLignes(this IEnumerable<MyFusion> bpn, List<MyReport_> bpp)
		{
			List<MyFusion> x = bpn.ToList();
			while (CollectionHelper.HasElements(x))
			{
				List<MyFusion> myFusions = new List<MyFusion>();
				MyFusion myFusion;
				do
				{
					if (myFusions.Count == 0)
					{
						myFusion = x.First<MyFusion>();
					}
					else
					{
						myFusion = x.FirstOrDefault<MyFusion>(mFi => MemeLigne(mFi, myFusions));
					}
					if (myFusion != null)
					{
						myFusions.Add(myFusion);
						x.Remove(myFusion);
					}
				}
				while (myFusion != null);
				Ligne ligne1 = new Ligne()
				{
					Position = (
						from mFi in myFusions
						select mFi.Haut).Min()
				};
				ligne1.Colonnes.AddRange(myFusions.ToColonnes(bpp));
				foreach (Colonne colonne in ligne1.Colonnes)
				{
					// Row size is the sum of its column sizes, e.g. columns of 3 and 5 give 8.
					ligne1.Taille = ligne1.Taille + colonne.Taille;
				}
				ligne1.Colonnes.Sort((Colonne c, Colonne d) => c.Position.CompareTo(d.Position));
				yield return ligne1;
			}
		}
	}
}
