/// <summary>A report field as the report renderers list it (Iterators.AsEnumerable on a field list).</summary>
internal sealed class TableItem
{
    internal TableItem(mrChampReport.TmrChampReport champ)
    {
        Champ = champ;
    }

    internal mrChampReport.TmrChampReport Champ { get; }

    /// <summary>Whether the field's row or column is hidden when it is empty.</summary>
    internal bool MasquerLaColonneLigneSiVide => Champ.MasquerLaColonneLigneSiVide;
}
