/*
 * Turns a report table into chart-category markup built up as text. BuildReport has GetCells
 * collect the non-empty text and field cells of the table, moving through rows or columns in steps
 * of the value count, depending on how indicators are aligned. GroupCells nests those cells into
 * CellGroup trees by calling GroupBy again and again. BuildCategories then walks the tree
 * recursively and emits category and dataset elements. BuildDatasets, BuildLabels,
 * BuildValueLabels and FormatValue render label and value fragments in parentheses. The small
 * state classes carry values that the grouping and filtering lambdas capture.
 */
using Center.Classes.MyReportDotNet;
using MyBuilder.Wrapper.BI.Interface;
using MyGlobal.FW.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using static mrConstante;
using static mrFormatCellule;

static partial class ReportBuilder
{
    /// <summary>
    /// Works out the level numbers from the row fields whose ddo() is non-null, groups the cells,
    /// and returns the category markup for the whole tree.
    /// </summary>
    internal static StringBuilder BuildReport(HttpContext context, MyTableau table, MyReport_ report, string datasetAttributes)
    {
        var cells = GetCells(table, report);

        //Nombre de colonne min pour les cellules d affiche
        var rowLevelCount = report.GetRows().Count(z => z.ddo() != null);

        //Nombre de ligne du PB
        var lastLevel = rowLevelCount - 1;

        // With three row fields lastLevel is 2. With a single field it would be 0, so it is raised
        // to 1 and BuildCategories emits leaf cells directly at level 0. With no fields it stays
        // at -1.
        if (lastLevel == 0)
        {
            lastLevel = 1;
        }

        // First throws InvalidOperationException when no subtotal has a non-null ddo(), so a
        // report needs at least one such subtotal.
        var valueFormat = report.GetSubtotals().First(z => z.ddo() != null).bit();

        // Holds one flag per counted row field, in order. BuildCategories and the label builders
        // index it by level.
        var visibleLevels = report.GetRows().Where(z => z.ddo() != null).Select(z => z.ddi()).ToList();

        // No column levels are passed, so the grouping depth is rowLevelCount - 1, with a minimum
        // of 1.
        var groups = GroupCells(cells, rowLevelCount, 0, true);

        // Recursion starts at level 0 with an empty parent id, so top-level ids are just the
        // labels.
        var categories = BuildCategories(context, groups, visibleLevels, lastLevel, 0, valueFormat, datasetAttributes, string.Empty);

        return categories;
    }
    /// <summary>
    /// Builds one ReportCell per kept table cell. Each cell is handed the index lists for row,
    /// column, value and break fields.
    /// </summary>
    private static List<ReportCell> GetCells(MyTableau table, MyReport_ report)
    {
        // Filled here before GetColumnPosition and GetValuePosition are called on this object
        // below. A missing collection counts as 0.
        var counts = new ColumnCounts
        {
            RowGroupCount = report.GetRows() != null ? report.GetRows().Count(z => z.ddo() != null) : 0,
            ColumnGroupCount = report.GetColumns() != null ? report.GetColumns().Count(z => z.ddo() != null) : 0,
            ValueGroupCount = report.GetSubtotals() != null ? report.GetSubtotals().Count(z => z.ddo() != null) : 0
        };

        //Nombre de ligne du PB
        var rowStep = 1;

        //Pas pour le nombre colonne 
        var columnStep = 1;

        // Keeps the dds() of the row fields with a non-null ddo(), in their original order. A null
        // collection gives an empty list.
        var rowIndexes = report.GetRows() != null ? report.GetRows().Where(z => z.ddo() != null).Select((z, index) => new { Item = z, Index = index }).Where(z => z.Item.ddo() != null).Select(z => z.Item.dds()).ToList() : new List<int>();
        var columnIndexes = report.GetColumns() != null ? report.GetColumns().Where(z => z.ddo() != null).Select((z, index) => new { Item = z, Index = index }).Where(z => z.Item.ddo() != null).Select(z => counts.GetColumnPosition(z.Item)).ToList() : new List<int>();
        // valueIndexes.Count drives the stepping below, so it must match the number of values that
        // each table position spans.
        var valueIndexes = report.GetSubtotals() != null ? report.GetSubtotals().Where(z => z.ddo() != null).Select((z, index) => new { Item = z, Index = index }).Where(z => z.Item.ddo() != null).Select(z => counts.GetValuePosition(z.Item)).ToList() : new List<int>();

        //Distinct pas utilisé volontairement pour avoir les encapsulations de talbeau identiques sur l axe des abscisses
        var breakIndexes = report.ChampRuptures != null ? report.ChampRuptures.Where(z => z.dck() != null).Select((z, index) => new { Item = z, Index = index }).Where(z => z.Item.dck() != null).Select(z => counts.GetColumnPosition(z.Item)).ToList() : new List<int>();

        // With column alignment and 3 values, rows 0, 3, 6 … are visited and every column is read.
        // Line alignment strides the columns instead. Any other alignment leaves both steps at 1.
        switch (report.GetAlignmentIndicator())
        {
            case TAlignementIndicateurType.indicateurColonne:
                rowStep = valueIndexes.Count;
                columnStep = 1;

                break;

            case TAlignementIndicateurType.indicateurLigne:
                rowStep = 1;
                columnStep = valueIndexes.Count;

                break;
        }

        var cells = new List<ReportCell>();

        for (var row = 0; row < table.NombreLigne; row += rowStep)
        {
            for (var column = 0; column < table.NombreColonne; column += columnStep)
            {
                // Empty cells and cells whose disposition is not one of the three listed types are
                // dropped. All cells from one call share the same index lists.
                if (!table.IsCelluleVide(row, column) && table.GetDispositionCellule(row, column).IsIn(TDispositionCelluleType.celluleCaractere, TDispositionCelluleType.celluleCaractereChamp, TDispositionCelluleType.celluleChamp))
                {
                    cells.Add(new ReportCell(table, row, column, rowIndexes, columnIndexes, valueIndexes, breakIndexes));
                }
            }
        }

        return cells;
    }
    /// <summary>
    /// Returns the top of a tree of groups that is Depth levels deep. The first pass groups the
    /// cells themselves, and each later pass groups the groups made by the pass before.
    /// </summary>
    private static List<CellGroup> GroupCells(List<ReportCell> cells, int rowLevelCount, int columnLevelCount, bool isLastLevel)
    {
        var state = new GroupingState
        {
            Depth = rowLevelCount + columnLevelCount - 1,
            IsLastLevel = isLastLevel
        };

        if (state.Depth == 0)
        {
            state.Depth = 1;
        }

        // GroupBy is deferred, so ToList runs the key function now, while state still holds this
        // call's Depth and IsLastLevel.
        var groups = cells.GroupBy(z => state.GetGroupKey(z), (z, items) => z.bja()).ToList();

        // With Depth 3 the loop runs twice, with RemainingDepth 2 and then 1. The key lambda reads
        // the captured LevelState, so ToList must run before each decrement, or the later keys
        // would see the wrong depth.
        for (var level = new LevelState { State = state, RemainingDepth = state.Depth - 1 }; level.RemainingDepth > 0; level.RemainingDepth -= 1)
        {
            groups = groups.GroupBy(z => level.GetGroupKey(z), (z, items) => z.cyj()).ToList();
        }

        return groups;
    }
    /// <summary>
    /// Emits one category per group at this level and recurses into child groups until lastLevel -
    /// 1, where the leaf cells are written.
    /// </summary>
    private static StringBuilder BuildCategories(HttpContext context, List<CellGroup> groups, List<bool> visibleLevels, int lastLevel, int level, string valueFormat, string datasetAttributes, string parentId)
    {
        // ColumnIndex is the recursion level and indexes visibleLevels. ChildFilter starts as null
        // and is set on first use.
        var filter = new ChildFilterState
        {
            ColumnIndex = level
        };

        var builder = new StringBuilder();

        foreach (CellGroup group in groups)
        {
            // The id stays empty when this level is hidden, so the children of a hidden group
            // start a new id chain.
            var id = string.Empty;
            var label = group.amw().asx(context, visibleLevels);

            if (visibleLevels[filter.ColumnIndex])
            {
                var tooltip = group.amw().asx(label, filter.ColumnIndex);
                // centerLabel shows the first value of the group's first cell, as ordered by
                // GetFirstCell, formatted with the first subtotal's format.
                builder.Append("\t<category label='" + label + "' centerLabel='" + ReportCell.asx(GetFirstCell(group).asz()[0], valueFormat) + "' tooltext='" + tooltip + "'>" + Environment.NewLine);
                builder.Append("\t\t\t\t\t\t\t\t\t<dataset seriesName='" + tooltip + "'");
                builder.Append(datasetAttributes);

                if (!string.IsNullOrEmpty(parentId))
                {
                    // A parent "A" and label "B" give the id "A - B". Deeper visible levels keep
                    // adding " - label".
                    id = parentId + " - ";
                }

                id += label;

                builder.Append(" id='" + id + "'></dataset>");
            }

            // With lastLevel 2, level 0 recurses and level 1 writes the leaf categories. Only
            // cells for which bjb() is true are written.
            if (filter.ColumnIndex == lastLevel - 1)
            {
                foreach (ReportCell cell in group.cyk().Where(z => z.bjb()))
                {
                    builder.Append("\t<category label='" + cell.asx(context, visibleLevels) + "' centerLabel='" + ReportCell.asx(cell.asz()[0], valueFormat) + "' />" + Environment.NewLine);
                }
            }
            else
            {
                // The filter delegate is created once per call and then reused for every group at
                // this level.
                builder.Append(BuildCategories(context, group.cyj().Where(filter.ChildFilter ?? (filter.ChildFilter = filter.IsIncluded)).ToList(), visibleLevels, lastLevel, filter.ColumnIndex + 1, valueFormat, datasetAttributes, id));
            }

            // This closing tag matches only the category opened above for a visible level, around
            // its children; both checks must use the same condition or the XML is unbalanced.
            if (visibleLevels[filter.ColumnIndex])
            {
                builder.Append("\t\t\t\t\t</category>");
            }
        }

        return builder;
    }
    /// <summary>
    /// Writes a categories block of labels, then one dataset or categories element for each pair of
    /// value group and value.
    /// </summary>
    private static StringBuilder BuildDatasets(HttpContext context, List<CellGroup> groups, ReportCell cell, List<CellGroup> valueGroups, List<bool> visibleLevels, List<ListItem> values, int firstLevel, int levelCount, bool withMarker, TGraphiqueType chartType, bool groupDatasets, bool asCategories)
    {
        var builder = new StringBuilder();

        var level = firstLevel;

        // Moves to the first visible level, stopping at the last one. For flags [false, false,
        // true], firstLevel 0 and levelCount 3 give level 2, and the same level results when no
        // level is visible.
        while (!visibleLevels[level] && level != levelCount - 1)
        {
            level += 1;
        }

        //Debut des categories
        builder.Append("\t\t\t<categories>" + Environment.NewLine);
        builder.Append(BuildLabels(context, groups, visibleLevels, firstLevel, levelCount));
        //Fin des categories
        builder.Append("\t\t\t</categories>" + Environment.NewLine);

        // In grouped dataset mode every non-line value shares one outer dataset element, which is
        // closed after the loop.
        if (!asCategories & groupDatasets)
        {
            builder.Append("\t\t\t<dataset>");
        }

        var valueCount = values.Count;

        foreach (var valueGroup in valueGroups)
        {
            for (var valueIndex = 0; valueIndex < valueCount; valueIndex++)
            {
                var isLine = values[valueIndex].bjc();

                // Grouped dataset mode skips line values, while category mode keeps only line
                // values, so each value is emitted in at most one of the two modes.
                if (!asCategories & groupDatasets & isLine)
                {
                    continue;
                }

                if (asCategories && !isLine)
                {
                    continue;
                }
                builder.Append(asCategories ? "\t\t<categories>" : "\t\t<dataset>");
                // The third argument is true only when there is more than one value.
                builder.Append("\t\t\t\t<category label='" + valueGroup.amw().asx(context, values[valueIndex].bir(), (valueCount > 1)) + "'");

                if (chartType == TGraphiqueType.Mixte && !isLine)
                {
                    builder.Append(" linethickness='2'");
                }

                if (isLine)
                {
                    builder.Append(" lineColor='808080'");

                    if (values[valueIndex].bjd())
                    {
                        builder.Append(" showInLegend='0'");
                    }

                    builder.Append(" tooltext='" + values[valueIndex].dae() + "'");
                }

                builder.Append(">" + Environment.NewLine);

                // At the last level the child cells are written directly. Otherwise
                // BuildValueLabels descends from level 0 down to the resolved level.
                if (level == levelCount - 1)
                {
                    foreach (ReportCell child in valueGroup.cyl(cell))
                    {
                        // valueIndex picks the same position in the cell's asz() array as in
                        // values, so both must list the values in the same order.
                        builder.Append(FormatValue(ReportCell.asx(child.asz()[valueIndex], values[valueIndex].bit()), values[valueIndex].daa(), withMarker) + "'></set>" + Environment.NewLine);
                    }
                }
                else
                {
                    builder.Append(BuildValueLabels(context, valueGroup.cyj(), cell, visibleLevels, valueIndex, 0, level, values[valueIndex].bit(), values[valueIndex].daa(), withMarker));
                }

                // The category opened for the value is closed, then its categories or dataset.
                if (asCategories)
                {
                    builder.Append("\t\t\t</category></categories>" + Environment.NewLine);
                }
                else
                {
                    builder.Append("\t\t\t</category></dataset>" + Environment.NewLine);
                }
            }
        }

        if (!asCategories & groupDatasets)
        {
            builder.Append("\t\t\t</dataset>");
        }

        return builder;
    }
    /// <summary>
    /// An empty or null value becomes "(Indéterminé)" when it is undefined and "(Ensemble)"
    /// otherwise. With the marker on, "12" gives "(12) _" and "'x" gives "('x) #", because a
    /// leading quote is checked after trimming leading whitespace.
    /// </summary>
    private static string FormatValue(string value, bool isUndefined, bool withMarker)
    {
        string result;

        if (!string.IsNullOrEmpty(value))
        {
            result = "(" + value + ")";
        }
        else if (isUndefined)
        {
            result = "(Indéterminé)";
        }
        else
        {
            result = "(Ensemble)";
        }

        if (withMarker)
        {
            if (!string.IsNullOrEmpty(value) && value.TrimStart().StartsWith("'"))
            {
                result += " #";
            }
            else
            {
                result += " _";
            }
        }

        return result;
    }
    /// <summary>
    /// Writes one label per group at a visible or last level. Hidden levels are skipped over by
    /// recursing into their child groups one level down.
    /// </summary>
    private static StringBuilder BuildLabels(HttpContext context, List<CellGroup> groups, List<bool> visibleLevels, int level, int levelCount)
    {
        var builder = new StringBuilder();

        foreach (CellGroup group in groups)
        {
            if (visibleLevels[level] || level == levelCount - 1)
            {
                // Escaped newlines from the label text are turned back into real characters, and
                // escaped quotes into &#39;, which the single-quoted attribute can hold.
                var label = group.amw().asx(context, visibleLevels).Replace("\\n", "\n").Replace("\\'", "&#39;");

                // Drops labels that contain the placeholder texts FormatValue writes for empty
                // values.
                if (!label.Contains("(Indéterminé)") && !label.Contains("(Ensemble)"))
                {
                    builder.Append("\t\t\t\t<label value='" + label + "'></label>" + Environment.NewLine);
                }
            }
            else
            {
                builder.Append(BuildLabels(context, group.cyj(), visibleLevels, level + 1, levelCount));
            }
        }

        return builder;
    }
    /// <summary>
    /// Walks only the groups that match cell according to ReportCell.asx and whose label does not
    /// contain "(Indéterminé)", going down until lastLevel.
    /// </summary>
    private static StringBuilder BuildValueLabels(HttpContext context, List<CellGroup> groups, ReportCell cell, List<bool> visibleLevels, int valueIndex, int level, int lastLevel, string valueFormat, bool isUndefined, bool withMarker)
    {
        var builder = new StringBuilder();

        foreach (CellGroup group in groups)
        {
            var isMatching = ReportCell.asx(cell, group.amw()) && !group.amw().asx().Contains("(Indéterminé)");

            if (isMatching)
            {
                var isAbove = level < lastLevel;

                if (isAbove)
                {
                    builder.Append(BuildValueLabels(context, group.cyj(), cell, visibleLevels, valueIndex, level + 1, lastLevel, valueFormat, isUndefined, withMarker));
                }
                else
                {
                    // At a visible last level one formatted value plus its label is written per
                    // group. Otherwise each child from cyl(cell) gets its own entry.
                    var isVisibleLast = level == lastLevel && visibleLevels[level];

                    if (isVisibleLast)
                    {
                        builder.Append(FormatValue(ReportCell.asx(GetFirstCell(group).asz()[valueIndex], valueFormat),
                            isUndefined, withMarker) + " - " + group.amw().asx(group.amw().asx(context, visibleLevels), level) + "'></label>" + Environment.NewLine);
                    }
                    else
                    {
                        foreach (ReportCell child in group.cyl(cell))
                        {
                            builder.Append(FormatValue(ReportCell.asx(child.asz()[valueIndex], valueFormat),
                                isUndefined, withMarker) + "'></set>" + Environment.NewLine);
                        }
                    }
                }
            }
        }

        return builder;
    }
    /// <summary>
    /// Returns the first leaf cell after ordering by amw() with NullFirstStringComparer at every
    /// level. An empty group or child list makes First throw.
    /// </summary>
    private static ReportCell GetFirstCell(CellGroup group)
    {
        ReportCell cell;

        // A non-null cyk() marks a group that holds cells. Otherwise the lookup descends through
        // the first child group.
        if (group.cyk() != null)
        {
            cell = group.cyk().OrderBy(z => z.amw(), NullFirstStringComparer.Instance).First();
        }
        else
        {
            cell = GetFirstCell(group.cyj().OrderBy(z => z.amw(), NullFirstStringComparer.Instance).First());
        }

        return cell;
    }
    private sealed partial class ColumnCounts
    {
        /// <summary>
        /// Counts of row, column and value fields with a non-null ddo(), all 0 when their
        /// collection is missing.
        /// </summary>
        public int RowGroupCount;
        public int ColumnGroupCount;
        public int ValueGroupCount;
    }
    private sealed partial class GroupingState
    {
        /// <summary>
        /// Grouping depth is the number of GroupBy passes, at least 1 once GroupCells adjusts it.
        /// </summary>
        public int Depth;
        public bool IsLastLevel;
    }
    private sealed partial class ChildFilterState
    {
        public int ColumnIndex;
        /// <summary>
        /// Cached child predicate, which is assigned to IsIncluded the first time a group recurses.
        /// </summary>
        public Func<CellGroup, bool> ChildFilter;
    }
    private sealed partial class LevelState
    {
        /// <summary>
        /// Decremented by the GroupCells loop while its key lambda reads this object, so each pass
        /// sees the current value.
        /// </summary>
        public int RemainingDepth;
        public GroupingState State;
    }
}
