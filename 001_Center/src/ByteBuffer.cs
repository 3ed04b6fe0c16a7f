/*
 * Holds its own copy of a byte array or of a slice of one: both constructors copy, and ToArray
 * hands out a fresh clone on each call, so no caller can change the stored bytes.
 */
using System;

internal sealed class ByteBuffer : BufferBase
{
    private readonly byte[] data;

    public ByteBuffer(byte[] source)
    {
        if (source == null)
        {
            throw new ArgumentNullException(StringTable.Get(503620803));
        }

        data = (byte[])source.Clone();
    }

    public ByteBuffer(byte[] source, int offset, int count)
    {
        if (source == null)
        {
            throw new ArgumentNullException(StringTable.Get(503620830));
        }

        if (offset < 0 || offset > source.Length)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(503620777));
        }

        // An offset equal to source.Length with a count of 0 passes both checks and gives an empty
        // buffer.
        if (count < 0 || offset + count > source.Length)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(503620772));
        }

        data = new byte[count];
        Array.Copy(source, offset, data, 0, count);
    }

    public byte[] ToArray() => (byte[])data.Clone();
}
