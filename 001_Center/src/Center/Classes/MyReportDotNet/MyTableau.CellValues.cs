/*
 * Yields the text values held by the record of the cell at (x, y).
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using MyBuilder.Wrapper;
using MyBuilder.Wrapper.BI.Interface;

namespace Center.Classes.MyReportDotNet
{
    public partial class MyTableau : ITableau
    {
        public IEnumerable<string> EnumCellString(int x, int y)
        {
            if (this.tableau.get_Cellule(x, y) != null)
            {
                if (this.tableau.get_Cellule(x, y).mrEnregistrement != null)
                {
                    // The cell is fetched again on every step, and a record whose Taille() is 0
                    // yields nothing.
                    for (int z = 0; z < this.tableau.get_Cellule(x, y).mrEnregistrement.Taille(); z++)
                    {
                        yield return this.tableau.get_Cellule(x, y).mrEnregistrement.get_Valeur(z);
                    }
                }
                else
                {
                    // A missing record or cell yields exactly one empty string.
                    yield return string.Empty;
                }
            }
            else
            {
                yield return string.Empty;
            }
        }
    }
}
