/// <summary>
/// XORs a seed's bytes, least significant first, into consecutive buffer bytes: four for an int,
/// eight for a long. The bounded variant stops at the buffer's end instead of throwing.
/// </summary>
internal static class XorMask {
    public static void XorInt32(byte[] buffer, int offset, int seed) {
        for (int j = 0 ; j < 4 ; j++) {
            buffer[offset++] ^= (byte)(seed >> (j * 8));
        }
    }

    public static void XorInt32Bounded(byte[] buffer, int offset, int seed) {
        for (int j = 0 ; j < 4 ; j++) {
            if (offset >= buffer.Length) {
                return;
            }

            buffer[offset++] ^= (byte)(seed >> (j * 8));
        }
    }

    public static void XorInt64(byte[] buffer, int offset, long seed) {
        for (int j = 0 ; j < 8 ; j++) {
            buffer[offset++] ^= (byte)(seed >> (j * 8));
        }
    }
}
