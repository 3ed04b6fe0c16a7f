/*
 * Holds a merged cell range given by inclusive start and end rows and columns, with row and column
 * counts derived once. The comparer treats two ranges with the same four bounds as equal.
 */
#region Includes

#endregion

namespace Center.Classes.MyReportDotNet
{
    public sealed class MyFusion
    {
        internal readonly int rowStart;
        internal readonly int columnStart;
        internal readonly int rowEnd;
        internal readonly int columnEnd;
        internal readonly int rowCount;
        internal readonly int columnCount;

        internal MyFusion(int ligneDebFusion, int colDebFusion, int ligneFinFusion, int colFinFusion)
        {
            rowStart = ligneDebFusion;
            columnStart = colDebFusion;
            rowEnd = ligneFinFusion;
            columnEnd = colFinFusion;

            // Bounds are inclusive: rows 2 to 4 give (4 - 2) + 1 = 3, and equal start and end give
            // 1.
            rowCount = (rowEnd - rowStart) + 1;
            columnCount = (columnEnd - columnStart) + 1;
        }
    }
}

namespace Center.Classes.MyReportDotNet
{
    /// <summary>Two merged ranges are equal when their four bounds are.</summary>
    internal sealed class EqualityCompararerFusion : System.Collections.Generic.IEqualityComparer<MyFusion>
    {
        public bool Equals(MyFusion x, MyFusion y)
        {
            return x.rowStart == y.rowStart && x.columnStart == y.columnStart && x.rowEnd == y.rowEnd && x.columnEnd == y.columnEnd;
        }

        public int GetHashCode(MyFusion obj)
        {
            // Mixes the same four bounds Equals compares, so equal ranges always hash alike.
            return ((obj.rowStart * 397 ^ obj.columnStart) * 397 ^ obj.rowEnd) * 397 ^ obj.columnEnd;
        }
    }
}
