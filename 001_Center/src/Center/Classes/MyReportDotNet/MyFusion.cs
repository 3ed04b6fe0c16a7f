#region Includes

#endregion

namespace Center.Classes.MyReportDotNet
{
    /// <summary>
    /// Merged cell range with inclusive bounds on both ends.
    /// </summary>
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

            // Bounds are inclusive, so rows 2 to 4 give 3. Nothing checks the order of the bounds,
            // so an end before the start gives zero or a negative count.
            rowCount = (rowEnd - rowStart) + 1;
            columnCount = (columnEnd - columnStart) + 1;
        }
    }
}
