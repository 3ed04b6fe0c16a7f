/// <summary>
/// Compares two int arrays element by element: the same reference, including both null, is equal,
/// while one null, a length difference or any differing element is not.
/// </summary>
internal static class ArrayComparer
{
    public static bool ArraysEqual(int[] left, int[] right)
    {
        if (left == right)
        {
            return true;
        }
        if (left == null || right == null)
        {
            return false;
        }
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
}
