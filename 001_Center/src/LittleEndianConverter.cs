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
        buffer[offset = (offset + 1)] = (Byte)(value >> 8);
        buffer[offset = (offset + 1)] = (Byte)(value >> 16);
        buffer[offset = (offset + 1)] = (Byte)(value >> 24);
    }

    internal static UInt32 ReadUInt32LittleEndian(Byte[] buffer, Int32 offset)
    {
        UInt32 result = (UInt32)(buffer[offset] | buffer[offset = (offset + 1)] << 8);
        UInt32 u = result | (UInt32)(buffer[offset = (offset + 1)] << 16);
        return u | (UInt32)(buffer[offset = (offset + 1)] << 24);
    }
}
