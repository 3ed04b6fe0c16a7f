internal static class VolatileHelper {
    private static int readSlot;
    private static int writeSlot;

    /// <summary>
    /// The incoming value of byteRef is ignored. It receives the low 8 bits of readSlot, and that
    /// byte is then written to writeSlot.
    /// </summary>
    public static void ReadSharedByte(ref byte byteRef) {
        byteRef = (byte)System.Threading.Volatile.Read(ref readSlot);
        System.Threading.Volatile.Write(ref writeSlot, byteRef);
    }

    public static void ReadSharedInt32(ref int intRef) {
        intRef = System.Threading.Volatile.Read(ref readSlot);
        System.Threading.Volatile.Write(ref writeSlot, intRef);
    }

    /// <summary>
    /// The value comes from a 32-bit slot, so longRef always ends up within int range. Only its low
    /// 32 bits are written back.
    /// </summary>
    public static void ReadSharedInt64(ref long longRef) {
        longRef = System.Threading.Volatile.Read(ref readSlot);
        System.Threading.Volatile.Write(ref writeSlot, (int)longRef);
    }

    public static void ReadSharedChar(ref char charRef) {
        charRef = (char)System.Threading.Volatile.Read(ref readSlot);
        System.Threading.Volatile.Write(ref writeSlot, charRef);
    }

    /// <summary>
    /// Clears a range of the array by setting its elements to their default value.
    /// </summary>
    /// <param name="array">
    /// The <see cref="System.Array"/> to be cleared.
    /// </param>
    /// <param name="index">
    /// The index from which to start clearing.
    /// </param>
    /// <param name="length">
    /// The number of elements to clear.
    /// </param>
    public static void ClearArray(System.Array array, int index, int length) {
        System.Array.Clear(array, index, length);
    }

    /// <summary>
    /// Clears the array by setting every element to its default value.
    /// </summary>
    /// <param name="array">
    /// The <see cref="System.Array"/> to be cleared.
    /// </param>
    public static void ClearArray(System.Array array) {
        // Clears from index 0 for GetLength(0) elements. A null array throws when GetLength is
        // called.
        ClearArray(array, 0, array.GetLength(0));
    }
}
