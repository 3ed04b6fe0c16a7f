/*
 * Reports whether an array or a List<T> holds any element, treating null as an error that throws
 * ArgumentNullException rather than as empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal static class CollectionHelper
{
    internal static bool HasElements<T>(T[] array)
    {
        if (array == null)
            throw new ArgumentNullException();

        return array.Length != 0;
    }

    internal static bool HasElements<T>(List<T> list)
    {
        if (list == null)
            throw new ArgumentNullException();

        return list.Count != 0;
    }
}
