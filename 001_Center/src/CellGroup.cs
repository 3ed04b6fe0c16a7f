internal sealed partial class CellGroup {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ReportCell item;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<CellGroup> children;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<ReportCell> items;
    internal CellGroup() {
    }
    internal CellGroup(System.Collections.Generic.List<CellGroup> subItems, ReportCell item) {
        SetChildren(subItems);
        SetItem(item);
    }
    internal CellGroup(System.Collections.Generic.List<ReportCell> subItems, ReportCell item) {
        SetItems(subItems);
        SetItem(item);
    }
    internal ReportCell GetItem() {
        return item;
    }
    private void SetItem(ReportCell value) {
        item = value;
    }
    internal System.Collections.Generic.List<CellGroup> Children() {
        return children;
    }
    private void SetChildren(System.Collections.Generic.List<CellGroup> value) {
        children = value;
    }
    internal System.Collections.Generic.List<ReportCell> Items() {
        return items;
    }
    private void SetItems(System.Collections.Generic.List<ReportCell> value) {
        items = value;
    }
    /// <summary>
    /// Builds a lazy sequence. When this group holds cells directly, they pass through the shared
    /// match predicate. Otherwise the child groups accepted by IsTargetGroup are flattened through
    /// FilterGroup. If items and children are both null, Enumerable.Where throws
    /// ArgumentNullException at once.
    /// </summary>
    internal System.Collections.Generic.IEnumerable<ReportCell> Filter(ReportCell source) {
        FilterState state = new FilterState();
        state.target = source;
        bool hasItems = Items() != null;
        System.Collections.Generic.IEnumerable<ReportCell> result;
        if (hasItems) {
            // The predicate delegate is created on first use and kept in
            // PredicateCache.MatchPredicate, so later calls reuse it instead of allocating a new
            // one.
            result = System.Linq.Enumerable.Where<ReportCell>((System.Collections.Generic.IEnumerable<ReportCell>)Items(), PredicateCache.MatchPredicate ?? (PredicateCache.MatchPredicate = new System.Func<ReportCell, bool>(PredicateCache.Instance.Matches)));
        } else {
            // The per-call FilterState carries the target cell, so both delegates can reach it
            // when the sequence is enumerated.
            result = System.Linq.Enumerable.SelectMany<CellGroup, ReportCell>(System.Linq.Enumerable.Where<CellGroup>((System.Collections.Generic.IEnumerable<CellGroup>)Children(), new System.Func<CellGroup, bool>(state.IsTargetGroup)), new System.Func<CellGroup, System.Collections.Generic.IEnumerable<ReportCell>>(state.FilterGroup));
        }
        return result;
    }
    [System.Serializable]
    private sealed partial class PredicateCache {
        /// <summary>
        /// Null until Filter first runs; after that it is shared by every group.
        /// </summary>
        public static System.Func<ReportCell, bool> MatchPredicate;
        public static readonly PredicateCache Instance = new PredicateCache();
    }
    private sealed partial class FilterState {
        public ReportCell target;
    }
}
