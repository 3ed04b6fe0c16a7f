/*
 * Orders strings only by whether they equal one looked-up marker: the marker sorts before any
 * other string, and two non-marker strings compare equal.
 */
using System.Collections.Generic;

internal sealed class NullFirstStringComparer : IComparer<string>
{
    private NullFirstStringComparer()
    {
    }

    internal static readonly NullFirstStringComparer Instance = new NullFirstStringComparer();

    public int Compare(string first, string second)
    {
        int result;
        // For example, Compare(marker, "a") is -1, Compare("a", marker) is 1 and Compare("a", "b")
        // is 0.
        if (first == StringTable.Get(503624934))
        {
            if (second == StringTable.Get(503624934))
            {
                result = 0;
            }
            else
            {
                result = -1;
            }
        }
        else
        {
            if (second == StringTable.Get(503624934))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
        }

        return result;
    }
}
