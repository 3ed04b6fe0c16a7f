/*
 * Turns report and page objects into Web Forms controls and markup strings: styled panels, a
 * toolbar of refresh and export commands, list data, HTML tables with alert classes, a layout of
 * page and column panels for break groups, and chart HTML. The helpers hold no state. Everything
 * comes from the MyReport_, MyPage and table objects passed in, and every fixed text, key or CSS
 * class is looked up through StringTable. BuildToolbar attaches the caller's event handlers and
 * registers PostBackTriggers on the supplied UpdatePanel, so it has to run before that panel
 * renders. ArrangePanels takes parallel lists, one panel for each break entry, in display order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MyBuilder.Wrapper.BI.Interface;
using MyGlobal.FW.Extension;
using Center.Classes.MyReportDotNet;
using Center.rep;
using MyGlobal;
using FusionCharts.Charts;
using Center.Report;
using System.Web.UI.HtmlControls;
using MyBuilder.Wrapper.BI;

/// <summary>
/// Holds no fields. Each call depends only on its arguments, the current culture, and the
/// StringTable and Traduction lookups, so the methods need no set-up order.
/// </summary>
internal static class ReportRenderer
{
    /// <summary>
    /// Puts the text in a Literal inside a panel that has a fixed CSS class. The Literal adds no
    /// element of its own, so the text appears directly inside the panel's div.
    /// </summary>
    internal static Panel CreateTextPanel(string text)
    {
        var panel = new Panel { CssClass = StringTable.GetString(503625024) };
        var literal = new Literal { Text = text };
        panel.Controls.Add(literal);
        return panel;
    }

    internal static void ApplyPageStyle(Panel panel, MyPage page)
    {
        // The back color is always applied. All of the background image handling below is skipped
        // when page.GetImageBackground() is null or empty.
        panel.Style.Add(StringTable.GetString(503612199), page.GetBackColorHtml());
        if (string.IsNullOrEmpty(page.GetImageBackground()) == false)
        {
            // An image value that contains the fixed marker is used unchanged. Any other value
            // gets a fixed prefix first, and both forms go to the same style key.
            if (page.GetImageBackground().Contains(StringTable.GetString(503612174)))
            {
                panel.Style.Add(StringTable.GetString(503612188), page.GetImageBackground());
            }
            else
            {
                panel.Style.Add(StringTable.GetString(503612188), StringTable.GetString(503612387) + page.GetImageBackground());
            }

            // Maps the repetition setting to a fixed style value. A setting not listed here falls
            // back to the same value as repeter.
            switch (page.GetRepetition())
            {
                case mrConstante.TRepetitionType.repeter:
                    panel.Style.Add(StringTable.GetString(503612360), StringTable.GetString(503612368));
                    break;

                case mrConstante.TRepetitionType.repeter_x:
                    panel.Style.Add(StringTable.GetString(503612360), StringTable.GetString(503612320));
                    break;

                case mrConstante.TRepetitionType.repeter_y:
                    panel.Style.Add(StringTable.GetString(503612360), StringTable.GetString(503612349));
                    break;

                case mrConstante.TRepetitionType.repeter_xy:
                    panel.Style.Add(StringTable.GetString(503612360), StringTable.GetString(503612300));
                    break;

                default:
                    panel.Style.Add(StringTable.GetString(503612360), StringTable.GetString(503612368));
                    break;
            }

            // The position value has two parts: a horizontal token, with a vertical token appended
            // to it. Unknown alignments fall back to the Gauche and Haut tokens. For example,
            // Droite with an unknown vertical setting yields the Droite token followed by the Haut
            // token.
            string position;
            switch (page.GetHorizontalAlignment())
            {
                case mrConstante.TAlignementHorzType.Centre:
                    position = StringTable.GetString(503625428);
                    break;

                case mrConstante.TAlignementHorzType.Droite:
                    position = StringTable.GetString(503625416);
                    break;

                case mrConstante.TAlignementHorzType.Gauche:
                    position = StringTable.GetString(503612315);
                    break;

                default:
                    position = StringTable.GetString(503612315);
                    break;
            }
            switch (page.GetVerticalAlignment())
            {
                case mrConstante.TAlignementVertType.Bas:
                    position += StringTable.GetString(503612310);
                    break;

                case mrConstante.TAlignementVertType.Centre:
                    position += StringTable.GetString(503612004);
                    break;

                case mrConstante.TAlignementVertType.Haut:
                    position += StringTable.GetString(503612018);
                    break;

                default:
                    position += StringTable.GetString(503612018);
                    break;
            }
            panel.Style.Add(StringTable.GetString(503611981), position);
        }
        // Appends the page's CSS text to whatever the attribute under this key already holds. When
        // the attribute is missing, the indexer returns null, which concatenates as an empty
        // string.
        panel.Attributes[StringTable.GetString(503625256)] += page.GetStyleCss();
        if (!page.GetIsVisible())
        {
            // A hidden page keeps its other classes. Trim removes any whitespace left at either
            // end of the joined class list, for instance when the panel had no class before.
            panel.CssClass += StringTable.GetString(503611991);
            panel.CssClass = panel.CssClass.Trim();
        }
    }

    /// <summary>
    /// Every control ID here is derived from the report name. The name must therefore be a valid
    /// control ID and unique within the naming container, or the IDs and the trigger ControlIDs
    /// collide.
    /// </summary>
    internal static Panel BuildToolbar(bool showOutdatedWarning, int index, bool useShortId, bool hideRefresh, MyReport_ report, UpdatePanel updatePanel, System.EventHandler refreshHandler, System.EventHandler exportSettingsHandler, System.EventHandler excelHandler)
    {
        // Controls are added in display order: the optional warning, the optional refresh button,
        // then the Excel button, the export button and the export menu.
        var toolbar = new Panel { CssClass = StringTable.GetString(503611941) };
        if (showOutdatedWarning)
        {
            // The warning label has only a class and a tooltip and no text. It is added only when
            // showOutdatedWarning is true.
            var warningLabel = new Label { CssClass = StringTable.GetString(503611906), ToolTip = Traduction.rs_TooltipConditionNonAJour };
            toolbar.Controls.Add(warningLabel);
        }
        // Refresh is shown only for sortable reports without dynamic pagination. Its ID is the bare
        // name, so no other control in the container may use the name as its ID.
        if (!hideRefresh && report.GetAllowSorting() && !report.GetDynamiquePagination())
        {
            var refreshButton = new LinkButton
            {
                ID = report.GetNom(),
                ToolTip = Traduction.rs_Actualiser
            };
            // The handler receives the report name through CommandName. The same name is set on
            // the Excel and settings buttons, so one handler can tell which report's button was
            // clicked.
            refreshButton.Click += refreshHandler;
            refreshButton.CommandName = report.GetNom();
            var refreshIcon = new Label { CssClass = StringTable.GetString(503612141) };
            refreshButton.Controls.Add(refreshIcon);
            toolbar.Controls.Add(refreshButton);
        }
        // The | here is the non-short-circuit form, but both operands are plain values, so the
        // result is the same as with ||. Example: index 2 with a report named Sales gives a fixed
        // prefix, 2, the separator, Sales and the fixed suffix. Index -1 gives Sales and the
        // suffix.
        if (index == -1 | useShortId)
        {
            toolbar.ID = report.GetNom() + StringTable.GetString(503612149);
        }
        else
        {
            toolbar.ID = StringTable.GetString(503612097) + index + StringTable.GetString(503624852) + report.GetNom() + StringTable.GetString(503612149);
        }
        // The export area needs the report to be printable and report.cef() to be false. Otherwise
        // the toolbar holds at most the warning and the refresh button.
        if (!report.cef() && report.GetIsPrintable())
        {
            // The direct Excel button is added only when report.ceg() is false. When ceg() is
            // true, the format entries in the menu below are added instead.
            if (!report.ceg())
            {
                var excelButton = new LinkButton
                {
                    ID = report.GetNom() + StringTable.GetString(503612114),
                    ToolTip = Traduction.rs_ExporterExcel
                };
                excelButton.Click += excelHandler;
                excelButton.CommandName = report.GetNom();
                var excelIcon = new Label { CssClass = StringTable.GetString(503612068) };
                excelButton.Controls.Add(excelIcon);
                toolbar.Controls.Add(excelButton);
                // Registering the button as a PostBackTrigger makes its click a full page postback
                // rather than a partial update of updatePanel. The trigger finds its control by
                // this ID.
                updatePanel.Triggers.Add(new PostBackTrigger { ControlID = excelButton.ID });
            }

            // This class string is appended directly to the toolbar's existing class, with no
            // separator check.
            toolbar.CssClass += StringTable.GetString(503612045);

            // This button gets no ID and no Click handler. It only carries client attributes, and
            // the menu element below refers to it by ClientID.
            var exportLink = new LinkButton { ToolTip = Traduction.rs_Exporter };
            var exportButton = exportLink;
            exportButton.Attributes.Add(StringTable.GetString(503612061), StringTable.GetString(503611759));
            exportButton.Attributes.Add(StringTable.GetString(503611774), StringTable.GetString(503626137));
            exportButton.Attributes.Add(StringTable.GetString(503611714), StringTable.GetString(503611734));
            toolbar.Controls.Add(exportButton);
            var exportIcon = new Label { CssClass = StringTable.GetString(503611682) };
            exportButton.Controls.Add(exportIcon);
            var exportMenu = new HtmlGenericControl(StringTable.GetString(503611648));
            exportMenu.Attributes.Add(StringTable.GetString(503624503), StringTable.GetString(503611673));
            exportMenu.Attributes.Add(StringTable.GetString(503611885), exportButton.ClientID);
            toolbar.Controls.Add(exportMenu);
            // The settings entry is always the first menu item. Like the Excel button, it has a
            // server handler, the report name as CommandName, and a full-postback trigger.
            var settingsLink = new LinkButton { ID = report.GetNom() + StringTable.GetString(503611891), Text = Traduction.rs_ExporterParametrage };
            var settingsButton = settingsLink;
            settingsButton.Click += exportSettingsHandler;
            settingsButton.CommandName = report.GetNom();
            updatePanel.Triggers.Add(new PostBackTrigger { ControlID = settingsButton.ID });
            var settingsItem = new HtmlGenericControl(StringTable.GetString(503611843));
            settingsItem.Controls.Add(settingsButton);
            exportMenu.Controls.Add(settingsItem);
            // The format entries have no server Click handler. Each one carries a client attribute
            // built from fixed fragments around updatePanel.ClientID, and each is still registered
            // as a PostBackTrigger by its ID.
            if (report.ceg())
            {
                var formatLink1 = new LinkButton { ID = report.GetNom() + StringTable.GetString(503611868), Text = string.Format(Traduction.rs_ExporterEnX, StringTable.GetString(503611820)) };
                var formatButton1 = formatLink1;
                formatButton1.Attributes.Add(StringTable.GetString(503624574), StringTable.GetString(503611814) + updatePanel.ClientID + StringTable.GetString(503611793));

                updatePanel.Triggers.Add(new PostBackTrigger { ControlID = formatButton1.ID });
                var formatItem1 = new HtmlGenericControl(StringTable.GetString(503611843));
                formatItem1.Controls.Add(formatButton1);
                exportMenu.Controls.Add(formatItem1);

                var formatLink2 = new LinkButton { ID = report.GetNom() + StringTable.GetString(503611519), Text = string.Format(Traduction.rs_ExporterEnX, StringTable.GetString(503611471)) };
                var formatButton2 = formatLink2;
                formatButton2.Attributes.Add(StringTable.GetString(503624574), StringTable.GetString(503611814) + updatePanel.ClientID + StringTable.GetString(503611481));
                updatePanel.Triggers.Add(new PostBackTrigger { ControlID = formatButton2.ID });
                var formatItem2 = new HtmlGenericControl(StringTable.GetString(503611843));
                formatItem2.Controls.Add(formatButton2);
                exportMenu.Controls.Add(formatItem2);

                var formatLink3 = new LinkButton { ID = report.GetNom() + StringTable.GetString(503611431), Text = string.Format(Traduction.rs_ExporterEnX, StringTable.GetString(503611447)) };
                var formatButton3 = formatLink3;
                formatButton3.Attributes.Add(StringTable.GetString(503624574), StringTable.GetString(503611814) + updatePanel.ClientID + StringTable.GetString(503611393));
                updatePanel.Triggers.Add(new PostBackTrigger { ControlID = formatButton3.ID });
                var formatItem3 = new HtmlGenericControl(StringTable.GetString(503611843));
                formatItem3.Controls.Add(formatButton3);
                exportMenu.Controls.Add(formatItem3);

                // The fourth format is left out when any break field of the report has cey() true.
                // In that case the menu holds five entries, not six: settings plus the other four
                // formats.
                if (!report.ChampRuptures.Any(a => a.cey()))
                {
                    var formatLink4 = new LinkButton { ID = report.GetNom() + StringTable.GetString(503611631), Text = string.Format(Traduction.rs_ExporterEnX, StringTable.GetString(503611647)) };
                    var formatButton4 = formatLink4;
                    formatButton4.Attributes.Add(StringTable.GetString(503624574), StringTable.GetString(503611814) + updatePanel.ClientID + StringTable.GetString(503611593));
                    updatePanel.Triggers.Add(new PostBackTrigger { ControlID = formatButton4.ID });
                    var formatItem4 = new HtmlGenericControl(StringTable.GetString(503611843));
                    formatItem4.Controls.Add(formatButton4);
                    exportMenu.Controls.Add(formatItem4);
                }
                var formatLink5 = new LinkButton { ID = report.GetNom() + StringTable.GetString(503611607), Text = string.Format(Traduction.rs_ExporterEnX, StringTable.GetString(503611559)) };
                var formatButton5 = formatLink5;
                formatButton5.Attributes.Add(StringTable.GetString(503624574), StringTable.GetString(503611814) + updatePanel.ClientID + StringTable.GetString(503611569));
                updatePanel.Triggers.Add(new PostBackTrigger { ControlID = formatButton5.ID });
                var formatItem5 = new HtmlGenericControl(StringTable.GetString(503611843));
                formatItem5.Controls.Add(formatButton5);
                exportMenu.Controls.Add(formatItem5);
            }
        }
        return toolbar;
    }
    /// <summary>
    /// Builds a two-column string table. Column 1 holds display text, and the select row puts a
    /// translated prompt there. records takes priority over pairs: pairs is read only when records
    /// is null, and when both are null the view holds at most the select row.
    /// </summary>
    private static DataView BuildListDataView(HttpContext context, List<MyEnregistrement> records, List<Tuple<string, string>> pairs, bool encode, bool addSelectRow)
    {
        var table = new DataTable();

        table.Columns.Add(new DataColumn(StringTable.GetString(503624729), typeof(string)));
        table.Columns.Add(new DataColumn(StringTable.GetString(503624716), typeof(string)));

        // When requested, the select row is always first, ahead of every data row.
        if (addSelectRow)
        {
            var selectRow = table.NewRow();
            selectRow[0] = StringTable.GetString(503611551);
            selectRow[1] = Traduction.rs_SelectionnerValeur;
            table.Rows.Add(selectRow);
        }

        if (records != null)
        {
            foreach (var record in records)
            {
                var row = table.NewRow();
                // Each record needs at least two Valeurs. An empty first value becomes a fixed
                // replacement, and a first value equal to one fixed string is swapped for another.
                // Every other first value passes through unchanged.
                if (string.IsNullOrEmpty(record.Valeurs[0]))
                {
                    row[0] = StringTable.GetString(503619438);
                }
                else
                {
                    if (StringTable.GetString(503624934) == record.Valeurs[0])
                    {
                        row[0] = StringTable.GetString(503624946);
                    }
                    else
                    {
                        row[0] = record.Valeurs[0];
                    }
                }

                // Empty display text gets a fixed placeholder before encoding runs, so when encode
                // is set the placeholder is HTML-encoded too.
                if (string.IsNullOrEmpty(record.Valeurs[1]))
                {
                    row[1] = StringTable.GetString(503613156);
                }
                else
                {
                    row[1] = record.Valeurs[1];
                }
                // Only column 1 is encoded. Column 0 is stored as it is.
                if (encode)
                {
                    row[1] = context.Server.HtmlEncode(row[1].ToString());
                }
                table.Rows.Add(row);
            }
        }
        else
        {
            // This branch applies the same substitutions, with Item1 as column 0 and Item2 as
            // column 1.
            if (pairs != null)
            {
                foreach (var pair in pairs)
                {
                    var row = table.NewRow();
                    if (string.IsNullOrEmpty(pair.Item1))
                    {
                        row[0] = StringTable.GetString(503619438);
                    }
                    else
                    {
                        if (StringTable.GetString(503624934) == pair.Item1)
                        {
                            row[0] = StringTable.GetString(503624946);
                        }
                        else
                        {
                            row[0] = pair.Item1;
                        }
                    }

                    if (string.IsNullOrEmpty(pair.Item2))
                    {
                        row[1] = StringTable.GetString(503613156);
                    }
                    else
                    {
                        row[1] = pair.Item2;
                    }
                    if (encode)
                    {
                        row[1] = context.Server.HtmlEncode(row[1].ToString());
                    }
                    table.Rows.Add(row);
                }
            }
        }
        return new DataView(table);
    }
    /// <summary>
    /// Renders the report's alert variant of source as an HTML table. When
    /// report.CreateAlertVariant returns null, the result is an empty Table with no class and no
    /// rows.
    /// </summary>
    private static Table BuildTable(HttpContext context, MyTableau source, MyReport_ report, bool markEmptyCells)
    {
        var result = new Table();
        var reportTitle = report.GetNom();

        var alertTable = report.CreateAlertVariant(source);
        if (alertTable != null)
        {
            result.CssClass = StringTable.GetString(503619455);
            result.Attributes[StringTable.GetString(503625256)] += report.GetRowLabel();

            for (var i = 0; i < alertTable.NombreLigne; i++)
            {
                var row = new TableRow();

                for (var j = 0; j < alertTable.NombreColonne; j++)
                {
                    // Cells flagged as empty are skipped entirely. A row can then hold fewer cells
                    // than NombreColonne, and the later cells shift left.
                    var isEmpty = alertTable.IsCelluleVide(i, j);
                    if (!isEmpty)
                    {
                        var cell = new TableCell();
                        cell.Style.Add(StringTable.GetString(503619410), StringTable.GetString(503619363));
                        // Alert levels are tested in the order 1, 2, 3, and the first enabled
                        // level sets the class. When none is enabled, the cell starts with no
                        // class.
                        if (alertTable.IsCelluleAlerte1Enabled(i, j))
                        {
                            cell.CssClass = Center.Style.NomClasseCSS(reportTitle, alertTable.GetUniqueIDChampCellule(i, j), Center.Style.TAlerteType.Alerte1);
                        }
                        else
                        {
                            if (alertTable.IsCelluleAlerte2Enabled(i, j))
                            {
                                cell.CssClass = Center.Style.NomClasseCSS(reportTitle, alertTable.GetUniqueIDChampCellule(i, j), Center.Style.TAlerteType.Alerte2);
                            }
                            else
                            {
                                if (alertTable.IsCelluleAlerte3Enabled(i, j))
                                {
                                    cell.CssClass = Center.Style.NomClasseCSS(reportTitle, alertTable.GetUniqueIDChampCellule(i, j), Center.Style.TAlerteType.Alerte3);
                                }
                            }
                        }
                        // The separator goes in front only when an alert class was set, so the
                        // class list never starts with it. The format class comes before the name
                        // class.
                        cell.CssClass += (string.IsNullOrEmpty(cell.CssClass) ? string.Empty : StringTable.GetString(503625778)) + Center.Style.NomClasseCSS(report.NomFormat, alertTable.GetDispositionCellule(i, j)) + StringTable.GetString(503625778) + Center.Style.NomClasseCSS(report.GetNom(), alertTable.GetDispositionCellule(i, j));

                        var value = alertTable.GetValeurCellule(i, j);
                        // Non-empty values are HTML-encoded. An empty value stays blank unless the
                        // report is not empty and markEmptyCells is set; then an encoded fixed
                        // placeholder is used instead.
                        if (!string.IsNullOrEmpty(value))
                        {
                            cell.Text = context.Server.HtmlEncode(value);
                        }
                        else
                        {
                            if (!report.GetIsEmpty() & markEmptyCells)
                            {
                                cell.Text = context.Server.HtmlEncode(StringTable.GetString(503613156));
                            }
                        }
                        row.Cells.Add(cell);
                    }
                }
                result.Rows.Add(row);
            }
        }

        return result;
    }
    /// <summary>
    /// Groups the panels into page panels that hold column slots, with breakValues[i] giving the
    /// break-field values for panels[i]. panels needs at least as many entries as breakValues. The
    /// layout classes and the font-size style are added only when there is more than one entry.
    /// </summary>
    private static Panel ArrangePanels(IList<List<string>> breakValues, IList<Panel> panels, MyReport_ report)
    {
        var container = new Panel();

        if (breakValues.Count > 1)
        {
            container.CssClass += StringTable.GetString(503619390);
            container.Style.Add(StringTable.GetString(503619335), report.GetFontSize() + StringTable.GetString(503625292));
        }

        List<string> previous = null;
        var pageIndex = 0;
        var columnIndex = 0;
        // firstBreakType is the czu() type of the first break field with cex() true, or the enum's
        // zero value when no field qualifies. It decides which counter a break resets.
        mrConstante.TRuptureType firstBreakType = 0;
        if (report.ChampRuptures.Any(a => a.cex()))
        {
            firstBreakType = report.ChampRuptures.Cast<ListItem>().First(a => a.cex()).czu();
        }
        for (var i = 0; i < breakValues.Count; i++)
        {
            var current = breakValues[i];

            // The first entry, or any entry with no break values, appends a new page panel and
            // places its panel in the page at the current pageIndex.
            if (previous == null || current.Count == 0)
            {
                var pagePanel = new Panel();
                if (breakValues.Count > 1)
                {
                    pagePanel.CssClass = StringTable.GetString(503619564);
                }
                container.Controls.Add(pagePanel);

                if (breakValues.Count > 1)
                {
                    panels[i].CssClass += StringTable.GetString(503619583);
                }
                container.Controls[pageIndex].Controls.Add(panels[i]);
            }
            else
            {
                // Otherwise, the break field that changed decides the move. Example with
                // firstBreakType PageBreak: entry 0 goes to page 0, slot 0. A column break moves
                // entry 1 to page 0, slot 1. A page break then resets the column to 0 and puts
                // entry 2 on page 1, slot 0. With ColumnBreak as firstBreakType, a column break
                // resets pageIndex to 0 instead. Other break types move neither counter.
                switch (FindChangedRupture(previous, current, report).czu())
                {
                    case mrConstante.TRuptureType.PageBreak:
                        if (firstBreakType == mrConstante.TRuptureType.PageBreak)
                        {
                            columnIndex = 0;
                        }
                        pageIndex++;
                        break;

                    case mrConstante.TRuptureType.ColumnBreak:
                        if (firstBreakType == mrConstante.TRuptureType.ColumnBreak)
                        {
                            pageIndex = 0;
                        }
                        columnIndex++;
                        break;
                }
                // Page panels are created on demand, so pageIndex can move past the current page
                // count without leaving gaps.
                while (container.Controls.Count <= pageIndex)
                {
                    var pagePanel = new Panel();
                    if (breakValues.Count > 1)
                    {
                        pagePanel.CssClass = StringTable.GetString(503619564);
                    }
                    container.Controls.Add(pagePanel);
                }
                // Empty column panels pad the page up to columnIndex, because
                // ControlCollection.AddAt throws when the index is greater than Count. AddAt then
                // inserts at columnIndex and pushes any control already there one place to the
                // right.
                while (container.Controls[pageIndex].Controls.Count < columnIndex)
                {
                    var columnPanel = new Panel();
                    if (breakValues.Count > 1)
                    {
                        columnPanel.CssClass = StringTable.GetString(503619524);
                    }
                    container.Controls[pageIndex].Controls.Add(columnPanel);
                }
                if (breakValues.Count > 1)
                {
                    panels[i].CssClass += StringTable.GetString(503619583);
                }
                container.Controls[pageIndex].Controls.AddAt(columnIndex, panels[i]);
            }

            // previous always holds the entry just handled, including an empty one, so each
            // comparison is against the immediate neighbour.
            previous = current;
        }

        return container;
    }

    /// <summary>
    /// At the first position where the ordinal string values differ, returns the i-th break field
    /// among those with cey() true, or null when there are fewer. When every position matches,
    /// returns the first field for which ia.IsInInARet accepts its czu() together with the NewPage,
    /// PageBreak and ColumnBreak types; First throws if no field qualifies. current must be at
    /// least as long as previous.
    /// </summary>
    private static ListItem FindChangedRupture(IList<string> previous, IList<string> current, IReportRupture report)
    {
        for (var i = 0; i < previous.Count; i++)
        {
            if (previous[i] != current[i])
            {
                return report.ChampRuptures.Cast<ListItem>().Where(a => a.cey()).ElementAtOrDefault(i);
            }
        }
        return report.ChampRuptures.Cast<ListItem>().First(a => ia.IsInInARet(a.czu(), mrConstante.TRuptureType.NewPage, mrConstante.TRuptureType.PageBreak, mrConstante.TRuptureType.ColumnBreak));
    }
    /// <summary>
    /// Compares against nine fixed names using exact, case-sensitive equality, and the first match
    /// wins. Any other name is returned with a fixed suffix appended.
    /// </summary>
    private static string TranslateName(string name)
    {
        if (name == StringTable.GetString(503619496))
        {
            return StringTable.GetString(503619176);
        }
        if (name == StringTable.GetString(503619488))
        {
            return StringTable.GetString(503619164);
        }
        if (name == StringTable.GetString(503625072))
        {
            return StringTable.GetString(503619072);
        }
        if (name == StringTable.GetString(503619512))
        {
            return StringTable.GetString(503619316);
        }
        if (name == StringTable.GetString(503619504))
        {
            return StringTable.GetString(503619256);
        }
        if (name == StringTable.GetString(503619464))
        {
            return StringTable.GetString(503618924);
        }
        if (name == StringTable.GetString(503619456))
        {
            return StringTable.GetString(503618896);
        }
        if (name == StringTable.GetString(503619480))
        {
            return StringTable.GetString(503618818);
        }
        if (name == StringTable.GetString(503619472))
        {
            return StringTable.GetString(503619060);
        }
        return name + StringTable.GetString(503618982);
    }
    /// <summary>
    /// Chooses a format based on the field's czr() function type. Max, min, average and sum go
    /// through FormatValue, so an entry for the field in formats overrides format. Formulas with a
    /// disposition in Iterators.RightDispositions always use format, and other formulas look up
    /// formats the same way. Count types always use format. Any other type returns an empty string.
    /// </summary>
    private static string FormatCellValue(ListItem field, string value, mrFormatCellule.TDispositionCelluleType disposition, string format, Dictionary<string, string> formats, bool firstFlag, bool secondFlag)
    {
        switch (field.czr())
        {
            case mrConstante.TFonctionType.ValeurMaxi:
            case mrConstante.TFonctionType.ValeurMini:
            case mrConstante.TFonctionType.ValeurMoyenne:
            case mrConstante.TFonctionType.ValeurSomme:

                return FormatValue(field, value, format, formats, firstFlag, secondFlag);

            case mrConstante.TFonctionType.Formule:

                var key = field.bis();
                if (disposition.IsIn(Iterators.RightDispositions))
                {
                    return ReportCell.FormatValue(value, format, firstFlag, secondFlag);
                }
                else
                {
                    if (formats.Any(a => a.Key == key))
                    {
                        return ReportCell.FormatValue(value, formats[key], firstFlag, secondFlag);
                    }
                    else
                    {
                        return ReportCell.FormatValue(value, format, firstFlag, secondFlag);
                    }
                }

            case mrConstante.TFonctionType.Nb:
            case mrConstante.TFonctionType.NbDistinct:
            case mrConstante.TFonctionType.NbNonVide:
            case mrConstante.TFonctionType.NbVide:

                return ReportCell.FormatValue(value, format, firstFlag, secondFlag);
        }

        return string.Empty;
    }

    /// <summary>
    /// The lookup key is field.bis(). formats is scanned with Any and must not be null. Example: if
    /// formats maps that key to F, the value is formatted with F; if the key is absent, format is
    /// used.
    /// </summary>
    public static string FormatValue(ListItem field, string value, string format, Dictionary<string, string> formats, bool firstFlag, bool secondFlag)
    {
        var key = field.bis();
        if (formats.Any(a => a.Key == key))
        {
            return ReportCell.FormatValue(value, formats[key], firstFlag, secondFlag);
        }
        else
        {
            return ReportCell.FormatValue(value, format, firstFlag, secondFlag);
        }
    }
    /// <summary>
    /// Returns a symbol only when '$' or '%' is the first character of format, since Contains
    /// followed by IndexOf &lt; 1 means index 0. '%' is checked last and wins when both match.
    /// Example: "$0.00" yields the current culture's currency symbol, while "0.00$" yields an empty
    /// string.
    /// </summary>
    private static string GetLeadingSymbol(string format)
    {
        var symbol = string.Empty;

        if (format.Contains('$'))
        {
            if (format.IndexOf('$') < 1)
            {
                symbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            }
        }
        if (format.Contains('%'))
        {
            if (format.IndexOf('%') < 1)
            {
                symbol = StringTable.GetString(503624582);
            }
        }
        return symbol;
    }
    /// <summary>
    /// A fixed marker anywhere in format takes priority over '$' and yields a fixed prefix plus the
    /// current culture's currency symbol. Otherwise '$' counts only when its first occurrence is
    /// the last character: "0.00$" gives the currency symbol, but "$0$" gives nothing. A trailing
    /// '%' is checked last and overrides either result.
    /// </summary>
    private static string GetTrailingSymbol(string format)
    {
        var symbol = string.Empty;

        if (format.Contains(StringTable.GetString(503618994)))
        {
            symbol = StringTable.GetString(503618955) + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
        }
        else
        {
            if (format.Contains('$'))
            {
                if (format.IndexOf('$') == format.Length - 1)
                {
                    symbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
                }
            }
        }
        if (format.Contains('%'))
        {
            if (format.IndexOf('%') == format.Length - 1)
            {
                symbol = StringTable.GetString(503624582);
            }
        }
        return symbol;
    }
    /// <summary>
    /// Assembles chart data text for a chart without rows. It joins fixed fragments with
    /// Environment.NewLine and inserts the caption and the translated no-data message between them
    /// as given.
    /// </summary>
    private static string BuildNoDataChart(string caption)
    {
        var data = Environment.NewLine + StringTable.GetString(503618948);
        data += Environment.NewLine + StringTable.GetString(503618624) + caption + StringTable.GetString(503624509) + Environment.NewLine;
        data += Environment.NewLine + StringTable.GetString(503618596) + Environment.NewLine;
        data += Environment.NewLine + StringTable.GetString(503618560) + Environment.NewLine;
        data += Environment.NewLine + StringTable.GetString(503618755) + Traduction.rs_ChartNoData + StringTable.GetString(503624509) + Environment.NewLine;
        data += Environment.NewLine + StringTable.GetString(503624145) + Environment.NewLine;
        data += Environment.NewLine + StringTable.GetString(503618737);

        return data;
    }
    /// <summary>
    /// Uses the same separator that BuildToolbar places between the index and the name.
    /// </summary>
    private static string MakeId(string prefix, int index)
    {
        // Example: prefix P with index 3 gives P, the separator, then 3.
        return prefix + StringTable.GetString(503624852) + index;
    }
    /// <summary>
    /// Configures a FusionCharts Chart with the given size strings and two path parameters taken
    /// from the report, and reads data as XML. It returns the HTML from Render() and adds nothing
    /// to any control tree.
    /// </summary>
    private static string RenderChart(string height, string width, string data, MyReport_ report, bool firstFlag, bool secondFlag)
    {
        var chart = new Chart();
        chart.SetChartParameter(Chart.ChartParameter.Width, width);
        chart.SetChartParameter(Chart.ChartParameter.Height, height);
        chart.SetChartParameter(Chart.ChartParameter.FusionChartPath, report.GetHeightUnit());
        chart.SetChartParameter(Chart.ChartParameter.FusionChartExe, report.GetWidthUnit(firstFlag, secondFlag));
        chart.SetData(data, Chart.DataFormat.XmlData);
        var html = chart.Render();
        return html;
    }
    /// <summary>
    /// Turns a current-culture number into a culture-free form. Group separators are stripped
    /// before the decimal separator is swapped, so a replacement equal to the group separator
    /// survives. For example, "1.234,5" under a culture using ',' for decimals loses the '.' and
    /// keeps the swapped separator between 1234 and 5.
    /// </summary>
    private static string NormalizeNumber(string value)
    {
        // A null value throws on Replace, and an empty string comes back empty.
        var result = value.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, string.Empty);
        result = result.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringTable.GetString(503622713));
        return result;
    }
}
