/*
 * Copies the values of a record into a string array, either from one entry of a record list or
 * from a single record.
 */
namespace Center.Classes.MyReportDotNet
{
	public class MyEnregistrement
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string[] values;
		/// <summary>
		/// The array length comes from the first entry's Taille, not from entry index. An empty
		/// list gives an empty array and never reads index.
		/// </summary>
		public MyEnregistrement(int index, mrMoteurDimension.TmrEnregistrementList liste)
		{
			if (liste.Count == 0)
			{
				this.SetValues(new string[0]);
			}
			else
			{
				var taille = liste[0].Taille();
				this.SetValues(new string[taille]);
				for (int i = 0; i < taille; i++)
				{
					this.Valeurs[i] = liste[index].get_Valeur(i);
				}
			}
		}
		
		public MyEnregistrement(mrMoteurDimension.TmrEnregistrement enregistrement)
		{
			this.SetValues(new string[enregistrement.Taille()]);
			for (int i = 0; i < enregistrement.Taille(); i++)
			{
				this.Valeurs[i] = enregistrement.get_Valeur(i);
			}
		}
		
		public string[] Valeurs
		{
			get
			{
				return this.values;
			}
		}
		
		private void SetValues(string[] e)
		{
			this.values = e;
		}
	}
}
