using System.Collections.Generic;

internal sealed class NullFirstStringComparer : IComparer<string>
{
    private NullFirstStringComparer()
    {
    }

    internal static readonly NullFirstStringComparer Instance = new NullFirstStringComparer();

    public int Compare(string first, string second)
    {
        bool flag = first == StringTable.Get(503624934);
        bool flag2;
        int result;
        if (flag)
        {
            flag2 = second == StringTable.Get(503624934);
            if (flag2)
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
            bool flag3 = second == StringTable.Get(503624934);
            if (flag3)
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
