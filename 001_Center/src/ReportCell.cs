/*
 * Represents one report cell as four string groups taken by position from a table record, and
 * formats its labels, headers and values for HTML output. Equality, hashing and ToString use only
 * the first three groups, so cells that differ only in the fourth group compare equal. Slice and
 * GetItem treat the first two groups as one sequence in either order, and the static FormatValue
 * and FormatDate turn raw strings into display or export text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web;
using MyGlobal.FW.Helper;

internal sealed partial class ReportCell : IEquatable<ReportCell>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string[] firstGroup;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string[] secondGroup;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string[] thirdGroup;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string[] fourthGroup;

    /// <summary>
    /// Each group keeps, in record order and once each, the record values whose position is in its
    /// index list. For values [a, b, c, d] and firstIndexes [2, 0], the first group is [a, c]. A
    /// position may appear in several lists.
    /// </summary>
    internal ReportCell(Center.Classes.MyReportDotNet.MyTableau table, int row, int column, List<int> firstIndexes, List<int> secondIndexes, List<int> thirdIndexes, List<int> fourthIndexes)
    {
        string[] values = table.EnumererValeurEnregistrement(row, column).ToArray();
        SetFirstGroup(values.Where((value, index) => firstIndexes.Contains(index)).ToArray());
        SetSecondGroup(values.Where((value, index) => secondIndexes.Contains(index)).ToArray());
        SetThirdGroup(values.Where((value, index) => thirdIndexes.Contains(index)).ToArray());
        SetFourthGroup(values.Where((value, index) => fourthIndexes.Contains(index)).ToArray());
    }

    /// <summary>
    /// The third group becomes empty while the fourth stays null, so GetFourthGroup returns null
    /// for cells built here.
    /// </summary>
    internal ReportCell(string[] first, string[] second)
    {
        SetFirstGroup(first);
        SetSecondGroup(second);
        SetThirdGroup(new string[0]);
    }

    internal string[] GetFirstGroup()
    {
        return firstGroup;
    }

    private void SetFirstGroup(string[] value)
    {
        firstGroup = value;
    }

    internal string[] GetSecondGroup()
    {
        return secondGroup;
    }

    private void SetSecondGroup(string[] value)
    {
        secondGroup = value;
    }

    internal string[] GetThirdGroup()
    {
        return thirdGroup;
    }

    private void SetThirdGroup(string[] value)
    {
        thirdGroup = value;
    }

    internal string[] GetFourthGroup()
    {
        return fourthGroup;
    }

    private void SetFourthGroup(string[] value)
    {
        fourthGroup = value;
    }

    public bool Equals(ReportCell other)
    {
        if (other == null)
        {
            return false;
        }
        return SameValues(GetFirstGroup(), other.GetFirstGroup())
            && SameValues(GetSecondGroup(), other.GetSecondGroup())
            && SameValues(GetThirdGroup(), other.GetThirdGroup());
    }

    private static bool SameValues(string[] left, string[] right)
    {
        if (left.Length != right.Length)
        {
            return false;
        }
        for (int i = 0; i < left.Length; i++)
        {
            if (left[i] != right[i])
            {
                return false;
            }
        }
        return true;
    }

    public override bool Equals(object obj)
    {
        ReportCell other = obj as ReportCell;
        if (other == null)
        {
            return false;
        }
        return Equals(other);
    }

    /// <summary>
    /// Hashes the same three groups that Equals compares, concatenated in order, so equal cells
    /// give equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        IEnumerable<string> values = GetFirstGroup().Concat(GetSecondGroup()).Concat(GetThirdGroup());
        return HashCodeHelper.GetHashCode(values.ToArray());
    }

    /// <summary>
    /// Takes count leading values from the first two groups, filling from the preferred group
    /// first. With 3 first and 4 second values and count 5, firstGroupFirst gives 3 and 2;
    /// otherwise it gives 4 second and 1 first. Take stops at a group's end.
    /// </summary>
    internal ReportCell Slice(int count, bool firstGroupFirst)
    {
        int firstCount;
        int secondCount;
        if (firstGroupFirst)
        {
            firstCount = Math.Min(count, GetFirstGroup().Length);
            secondCount = count - firstCount;
        }
        else
        {
            secondCount = Math.Min(count, GetSecondGroup().Length);
            firstCount = count - secondCount;
        }
        return new ReportCell(GetFirstGroup().Take(firstCount).ToArray(), GetSecondGroup().Take(secondCount).ToArray());
    }

    /// <summary>
    /// Indexes the preferred group followed by the other as one sequence. With 2 first values,
    /// index 3 and firstGroupFirst returns item 1 of the second group. Indexes past both groups
    /// throw IndexOutOfRangeException.
    /// </summary>
    internal string GetItem(int index, bool firstGroupFirst)
    {
        if (firstGroupFirst)
        {
            if (index < GetFirstGroup().Length)
            {
                return GetFirstGroup()[index];
            }
            return GetSecondGroup()[index - GetFirstGroup().Length];
        }
        if (index < GetSecondGroup().Length)
        {
            return GetSecondGroup()[index];
        }
        return GetFirstGroup()[index - GetSecondGroup().Length];
    }

    public override string ToString()
    {
        return GetFirstGroup().Concat(GetSecondGroup()).Concat(GetThirdGroup()).Aggregate(ConcatValues);
    }

    internal string BuildLabel(HttpContext context, List<bool> groupBreaks)
    {
        // The first group and groupBreaks must both be non-empty, since a count of 0 makes the
        // index below -1.
        int count = Math.Min(GetFirstGroup().Length, groupBreaks.Count);
        string label = GetFirstGroup()[count - 1];
        // Walks back from the last used value, prepending each earlier value with the separator
        // until groupBreaks marks a break. For values [A, B, C] and breaks [true, false, false],
        // the label is B, separator, C.
        for (int i = count - 2; i >= 0; i--)
        {
            if (groupBreaks[i])
            {
                break;
            }
            label = GetFirstGroup()[i] + StringTable.GetString(503625778) + label;
        }
        if (string.IsNullOrEmpty(label))
        {
            return StringTable.GetString(503625778);
        }
        // A label containing this fixed text is replaced whole by another fixed text, which is
        // returned without HTML encoding.
        if (label.Contains(StringTable.GetString(503624934)))
        {
            return StringTable.GetString(503617926);
        }
        label = label.Replace('"', ' ');
        return context.Server.HtmlEncode(label);
    }

    internal string MakeKey(string text, int index)
    {
        // Quotes, ampersands and semicolons become hyphens, then the index is appended: text a&b
        // with index 3 gives a-b3.
        return text.Replace('"', '-').Replace('&', '-').Replace(';', '-') + index.ToString();
    }

    internal string FormatHeader(HttpContext context, string text, bool withText)
    {
        string header;
        // An empty second group uses the text alone. Otherwise the second-group values are
        // combined, optionally followed by the separator and the text, and the result is
        // HTML-encoded.
        if (GetSecondGroup().Length == 0)
        {
            header = text;
        }
        else if (!withText)
        {
            header = GetSecondGroup().Aggregate(JoinValues);
        }
        else
        {
            header = GetSecondGroup().Aggregate(JoinValuesWithSeparator) + StringTable.GetString(503625778) + text;
        }
        return context.Server.HtmlEncode(header);
    }

    /// <summary>
    /// The steps run in order: empty input, hidden zero, pass-through formats, date formats, then
    /// numeric formats. A value that fits none of them is returned unchanged.
    /// </summary>
    internal static string FormatValue(string value, string format, bool forExport, bool hideZero)
    {
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }
        if (hideZero && value == StringTable.GetString(503613156))
        {
            return string.Empty;
        }
        if (StringTable.GetString(503617936) == format || StringTable.GetString(503617646) == format)
        {
            return value;
        }

        // A format counts as a date when it has any of the lowercase letters d, m, y, h or s, so
        // dd/MM/yyyy qualifies and #,##0.00 does not.
        bool isDate = format.Contains('d') || format.Contains('m') || format.Contains('y') || format.Contains('h') || format.Contains('s');
        if (isDate)
        {
            DateTime date;
            if (DateTime.TryParse(value, out date))
            {
                return FormatDate(date, format);
            }
        }

        double number;
        // CultureParser.DoubleParser decides whether the text is numeric; non-numeric text is
        // returned as given, including date text that TryParse rejected.
        if (!CultureParser.DoubleParser(value, out number))
        {
            return value;
        }
        // A number under a date format is read as an OLE Automation date, which is a day count
        // with the time as its fraction.
        if (isDate)
        {
            return FormatDate(DateTime.FromOADate(number), format);
        }

        // Dollar formats without the StringTable marker are handled here. For display, each $ is
        // stripped and the rest is used as a .NET numeric format in the current culture, so
        // $#,##0.00 formats 1234.5 as 1,234.50 under en-US. For export, a fixed pattern is used
        // and one fixed substring is swapped for another.
        if (!format.Contains(StringTable.GetString(503618994)) && format.Contains('$'))
        {
            string pattern = format.Replace('$', ' ');
            if (forExport)
            {
                return number.ToString(StringTable.GetString(503617638)).Replace(StringTable.GetString(503625778), StringTable.GetString(503625347));
            }
            return number.ToString(pattern.Trim());
        }

        if (format.Contains('#') || format.Contains('%'))
        {
            bool isCurrency = false;
            if (format.Contains(StringTable.GetString(503618994)))
            {
                if (!forExport)
                {
                    format = StringTable.GetString(503617662);
                }
                else
                {
                    format = format.Replace(StringTable.GetString(503617655), StringTable.GetString(503617603));
                }
                isCurrency = true;
            }
            string text = number.ToString(format);
            if (!forExport)
            {
                // A % in a custom format multiplies by 100 and adds the culture's percent sign;
                // display drops that sign, so 0.125 with 0.0% shows 12.5 under en-US.
                if (format.Contains('%'))
                {
                    text = text.Replace('%', ' ').Trim();
                }
            }
            else if (isCurrency)
            {
                // Export currency text gets a fixed suffix and the current culture's currency
                // symbol, then the same substring swap used for dollar exports.
                text = (text + StringTable.GetString(503617629) + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol).Replace(StringTable.GetString(503625778), StringTable.GetString(503625347));
            }
            return text;
        }

        return value;
    }

    private static string FormatDate(DateTime date, string format)
    {
        // Five fixed format names map to fixed patterns or to the current culture's default; any
        // other format uses the invariant culture's general date and time text.
        if (format == StringTable.GetString(503617621))
        {
            return date.ToString(StringTable.GetString(503618273));
        }
        if (format == StringTable.GetString(503617572))
        {
            return date.ToString(CultureInfo.CurrentCulture);
        }
        if (format == StringTable.GetString(503617544))
        {
            return date.ToString(StringTable.GetString(503617763));
        }
        if (format == StringTable.GetString(503617562))
        {
            return date.ToString(StringTable.GetString(503617787));
        }
        if (format == StringTable.GetString(503617557))
        {
            return date.ToString(StringTable.GetString(503617779));
        }
        return date.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Compares only the first groups by ordinal equality; if either cell is null the result is
    /// true.
    /// </summary>
    internal static bool AreEqual(ReportCell left, ReportCell right)
    {
        if (left == null || right == null)
        {
            return true;
        }
        if (left.GetFirstGroup().Length != right.GetFirstGroup().Length)
        {
            return false;
        }
        for (int i = 0; i < left.GetFirstGroup().Length; i++)
        {
            if (left.GetFirstGroup()[i] != right.GetFirstGroup()[i])
            {
                return false;
            }
        }
        return true;
    }
}
