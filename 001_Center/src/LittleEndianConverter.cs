/*
 * Converts UInt32 values to and from four bytes, least significant first: 0x12345678 is stored as
 * 78 56 34 12. Neither method checks bounds, so offset plus 3 must lie inside the array.
 */
using System;

internal sealed class LittleEndianConverter
{
    private LittleEndianConverter()
    {
        // interdire l'instanciation
    }

    internal static void WriteUInt32LittleEndian(UInt32 value, Byte[] buffer, Int32 offset)
    {
        buffer[offset] = (Byte)value;
        buffer[offset + 1] = (Byte)(value >> 8);
        buffer[offset + 2] = (Byte)(value >> 16);
        buffer[offset + 3] = (Byte)(value >> 24);
    }

    internal static UInt32 ReadUInt32LittleEndian(Byte[] buffer, Int32 offset)
    {
        return (UInt32)(buffer[offset] | buffer[offset + 1] << 8) | (UInt32)(buffer[offset + 2] << 16) | (UInt32)(buffer[offset + 3] << 24);
    }
}
