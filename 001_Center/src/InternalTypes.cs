/*
 * Provides building blocks for reading a binary data format: a descriptor record with flag bits
 * and node slots, a cursor, a reader that pulls primitives and text out of a ByteSource, numeric
 * variant cells that convert between element types, and a PKCS#7 padding helper.
 * BinaryStreamReader does most of the work. Its fixed-width reads go through FillBuffer into one
 * shared buffer, and several of them reorder bytes in a fixed permutation before building the
 * value. Its text reads share one stateful decoder and a 128-byte chunk array, so a character
 * split across chunks is finished by the next read. Each variant class stores one number, copies
 * its tag on Clone and AssignFrom, and converts from another variant by switching on that
 * variant's element type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Center.COM_WEB.Interface;
using MyGlobal.FW.Cryptage;
using MyGlobal.FW.Helper;

/// <summary>
/// A plain record of a flag byte, a label and DataNode slots; the accessors read and write the
/// fields directly with no validation, and GetKind reports 0.
/// </summary>
internal sealed class Descriptor : DescriptorBase
{
    private byte flags;
    private DataNode header;
    private string label;
    private DataNode[] entries;
    private DataNode[] extraEntries;
    private DataNode trailer;
    public byte GetFlags() { return flags; }
    public void SetFlags(byte o) { flags = o; }
    /// <summary>
    /// Tests bit 1 (value 2) of the flag byte; with flags 3, both this and HasFirstFlag are true.
    /// </summary>
    public bool HasSecondFlag() { return (GetFlags() & 2) != 0; }
    /// <summary>
    /// Tests bit 0 (value 1); with flags 2 this is false while HasSecondFlag is true.
    /// </summary>
    public bool HasFirstFlag() { return (GetFlags() & 1) != 0; }
    public DataNode GetHeader() { return header; }
    public void SetHeader(DataNode o) { header = o; }
    public string GetLabel() { return label; }
    public void SetLabel(string o) { label = o; }
    public DataNode[] GetEntries() { return entries; }
    public void SetEntries(DataNode[] o) { entries = o; }
    public DataNode[] GetExtraEntries() { return extraEntries; }
    public void SetExtraEntries(DataNode[] o) { extraEntries = o; }
    public DataNode GetTrailer() { return trailer; }
    public void SetTrailer(DataNode o) { trailer = o; }
    public override byte GetKind()
    {
        return 0;
    }
}
/// <summary>
/// A mutable pair of an offset and an end marker; SetOffset leaves the end marker alone and
/// SetAtEnd leaves the offset alone.
/// </summary>
internal sealed class Cursor
{
    public int GetOffset() { return offset; }
    public void SetOffset(int o) { offset = o; }
    public bool IsAtEnd() { return atEnd; }
    public void SetAtEnd(bool o) { atEnd = o; }
    private int offset;
    private bool atEnd;
}
/// <summary>
/// Reads primitives, length-prefixed strings and characters from a ByteSource. After Close the
/// stream is null, so every read that goes through EnsureOpen throws.
/// </summary>
internal sealed class BinaryStreamReader : IDisposable
{
    private ByteSource stream;
    /// <summary>
    /// Holds bytes for fixed-width reads; the constructor makes it at least 16 bytes so
    /// ReadDecimal's FillBuffer(16) fits.
    /// </summary>
    private byte[] buffer;
    /// <summary>
    /// Keeps the bytes of an incomplete character between GetChars calls, which lets ReadString and
    /// InternalReadChars decode in chunks.
    /// </summary>
    private Decoder decoder;
    /// <summary>
    /// A 128-byte chunk array, created on first use and shared by the string and char readers.
    /// </summary>
    private byte[] charBytes;
    private char[] singleChar;
    private char[] charBuffer;
    /// <summary>
    /// The most chars that one 128-byte chunk can decode to, so charBuffer can hold a full chunk's
    /// output.
    /// </summary>
    private int maxCharsSize;
    /// <summary>
    /// Makes the char readers fetch two bytes per char.
    /// </summary>
    private bool twoBytesPerChar;
    /// <summary>
    /// Lets InternalReadChars and ReadInt32 take a faster path when the source is a
    /// ByteBufferStream.
    /// </summary>
    private bool isBufferStream;
    /// <summary>
    /// Reused by ReadSingle2, ReadDouble2 and ReadDecimal to hold the reordered bytes; it and the
    /// scratch stream and reader are created on first use.
    /// </summary>
    private byte[] scratchBytes;
    private MemoryStream scratchStream;
    private BinaryReader scratchReader;
    /// <summary>
    /// Always passes UTF-8, so twoBytesPerChar ends up false for readers built this way.
    /// </summary>
    public BinaryStreamReader(ByteSource f) : this(f, new UTF8Encoding()) { }
    private BinaryStreamReader(ByteSource f, Encoding encoding)
    {
        if (f == null)
        {
            throw new ArgumentNullException();
        }
        if (encoding == null)
        {
            throw new ArgumentNullException();
        }
        if (!f.CanRead)
        {
            throw new ArgumentException();
        }
        stream = f;
        decoder = encoding.GetDecoder();
        // Bounds the chars that one 128-byte chunk can decode to.
        maxCharsSize = encoding.GetMaxCharCount(128);
        // The byte buffer must hold one encoded char and also the 16 bytes ReadDecimal needs,
        // hence the floor of 16.
        int size = encoding.GetMaxByteCount(1);
        if (size < 16)
        {
            size = 16;
        }
        buffer = new byte[size];
        charBuffer = null;
        charBytes = null;
        // IsInstanceOfType also matches subclasses of UnicodeEncoding.
        twoBytesPerChar = typeof(UnicodeEncoding).IsInstanceOfType(encoding);
        isBufferStream = stream is ByteBufferStream;
    }
    public ByteSource BaseStream()
    {
        return stream;
    }
    public void Close()
    {
        Dispose(true);
    }
    /// <summary>
    /// Nulls the stream before disposing it, so EnsureOpen fails from then on, and drops the
    /// buffers. A second call does no harm because it finds a null stream.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            ByteSource disposable = stream;
            stream = null;
            disposable?.Dispose();
        }
        stream = null;
        buffer = null;
        decoder = null;
        charBytes = null;
        singleChar = null;
        charBuffer = null;
    }
    void IDisposable.Dispose()
    {
        Dispose(true);
    }
    /// <summary>
    /// Reads one char and then restores Position, so the next read sees the same char. It returns
    /// -1 both at end of data and when the stream cannot seek, so -1 alone does not mean end of
    /// data.
    /// </summary>
    public int Peek()
    {
        EnsureOpen();
        if (!stream.CanSeek)
        {
            return -1;
        }
        long position = stream.Position;
        int result = ReadCharCode();
        stream.Position = position;
        return result;
    }
    public int ReadCharCode()
    {
        EnsureOpen();
        return InternalReadOneChar();
    }
    /// <summary>
    /// Any nonzero byte counts as true.
    /// </summary>
    public bool ReadBoolean()
    {
        FillBuffer(1);
        return buffer[0] != 0;
    }
    /// <summary>
    /// Reads straight from the stream rather than through buffer; end of stream throws
    /// EndOfStreamException instead of returning -1.
    /// </summary>
    public byte ReadByte()
    {
        EnsureOpen();
        int value = stream.ReadByte();
        if (value == -1)
        {
            throw new EndOfStreamException();
        }
        return (byte)value;
    }
    public sbyte ReadSByte()
    {
        FillBuffer(1);
        return (sbyte)buffer[0];
    }
    /// <summary>
    /// Unlike ReadCharCode, end of data is an error here rather than -1.
    /// </summary>
    public char ReadChar()
    {
        int value = ReadCharCode();
        if (value == -1)
        {
            throw new Exception();
        }
        return (char)value;
    }
    /// <summary>
    /// Bit 31 of flags is the sign and bits 16-23 are the scale, which is decimal's own flags
    /// layout. For example, flags 0x80020000 with lo 12345 gives -123.45.
    /// </summary>
    private static decimal ToDecimal(int lo, int mid, int hi, int flags)
    {
        bool isNegative = (flags & int.MinValue) != 0;
        byte scale = (byte)(flags >> 16);
        return new decimal(lo, mid, hi, isNegative, scale);
    }
    /// <summary>
    /// Reads four little-endian ints (lo, mid, hi, flags) from bytes 0-15; bytes needs at least 16
    /// entries or the indexing throws.
    /// </summary>
    internal static decimal DecimalFromBytes(byte[] bytes)
    {
        int lo = bytes[0] | (bytes[1] << 8) | (bytes[2] << 16) | (bytes[3] << 24);
        int mid = bytes[4] | (bytes[5] << 8) | (bytes[6] << 16) | (bytes[7] << 24);
        int hi = bytes[8] | (bytes[9] << 8) | (bytes[10] << 16) | (bytes[11] << 24);
        int flags = bytes[12] | (bytes[13] << 8) | (bytes[14] << 16) | (bytes[15] << 24);
        return ToDecimal(lo, mid, hi, flags);
    }
    /// <summary>
    /// The 7-bit prefix counts bytes, not chars. Bytes arrive in chunks of at most 128, so a
    /// 300-byte string is read as 128, 128 and 44 bytes, each decoded and appended. Because the
    /// decoder keeps partial characters, a multi-byte char split between chunks is completed in the
    /// next pass.
    /// </summary>
    public string ReadString()
    {
        int currentPosition = 0;
        EnsureOpen();
        int stringLength = Read7BitEncodedInt();
        if (stringLength < 0)
        {
            throw new IOException();
        }
        if (stringLength == 0)
        {
            return string.Empty;
        }
        if (charBytes == null)
        {
            charBytes = new byte[128];
        }
        if (charBuffer == null)
        {
            charBuffer = new char[maxCharsSize];
        }
        StringBuilder stringBuilder = null;
        do
        {
            // Caps each read at the bytes still owed, so no byte of the following value is
            // consumed.
            int readLength = ((stringLength - currentPosition <= 128) ? (stringLength - currentPosition) : 128);
            // Read may return fewer bytes than asked; currentPosition advances only by the bytes
            // that actually arrived.
            int bytesRead = stream.Read(charBytes, 0, readLength);
            if (bytesRead == 0)
            {
                throw new EndOfStreamException();
            }
            int charCount = decoder.GetChars(charBytes, 0, bytesRead, charBuffer, 0);
            // Fast path for when the whole string came in the first read, so no StringBuilder is
            // needed.
            if (currentPosition == 0 && bytesRead == stringLength)
            {
                return new string(charBuffer, 0, charCount);
            }
            if (stringBuilder == null)
            {
                stringBuilder = new StringBuilder(stringLength);
            }
            stringBuilder.Append(charBuffer, 0, charCount);
            currentPosition += bytesRead;
        }
        while (currentPosition < stringLength);
        return stringBuilder.ToString();
    }
    /// <summary>
    /// Checks that chars has room for count entries from index before reading. It returns the
    /// number of chars stored, which is below count only when data runs out.
    /// </summary>
    public int ReadChars(char[] chars, int index, int count)
    {
        if (chars == null)
        {
            throw new ArgumentNullException(StringTable.Get(503623617), StringTable.Get(503623644));
        }
        if (index < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        if (chars.Length - index < count)
        {
            throw new ArgumentException();
        }
        EnsureOpen();
        return InternalReadChars(chars, index, count);
    }
    /// <summary>
    /// Requests about one byte per remaining char (two for two-byte encodings), capped at 128, and
    /// loops until count chars are decoded. A multi-byte UTF-8 char yields fewer chars than bytes
    /// read, so extra passes follow. For example, with 5 chars left it reads 5 bytes; if two of
    /// them form one char, only 4 chars come out and another pass runs.
    /// </summary>
    private int InternalReadChars(char[] chars, int index, int count)
    {
        int charsRead = 0;
        int bytesToRead = 0;
        int charsRemaining = count;
        if (charBytes == null)
        {
            charBytes = new byte[128];
        }
        while (charsRemaining > 0)
        {
            bytesToRead = charsRemaining;
            if (twoBytesPerChar)
            {
                bytesToRead <<= 1;
            }
            if (bytesToRead > 128)
            {
                bytesToRead = 128;
            }
            // For a ByteBufferStream the bytes are decoded in place from its backing buffer,
            // starting at the position saved before Skip, so nothing is copied into charBytes.
            // Skip's result is taken as the number of bytes consumed.
            if (isBufferStream)
            {
                ByteBufferStream bufferStream = (ByteBufferStream)stream;
                int position = bufferStream.GetPosition();
                bytesToRead = bufferStream.Skip(bytesToRead);
                if (bytesToRead == 0)
                {
                    // Out of data, so this reports how many chars were stored so far.
                    return count - charsRemaining;
                }
                charsRead = decoder.GetChars(bufferStream.GetBuffer(), position, bytesToRead, chars, index);
            }
            else
            {
                bytesToRead = stream.Read(charBytes, 0, bytesToRead);
                if (bytesToRead == 0)
                {
                    return count - charsRemaining;
                }
                charsRead = decoder.GetChars(charBytes, 0, bytesToRead, chars, index);
            }
            charsRemaining -= charsRead;
            index += charsRead;
        }
        return count;
    }
    /// <summary>
    /// Feeds the decoder one byte per pass (two for two-byte encodings) until it emits a char, so a
    /// three-byte UTF-8 char takes three passes. It returns -1 when no byte can be read at the
    /// start of a pass.
    /// </summary>
    private int InternalReadOneChar()
    {
        int charsRead = 0;
        int byteCount = 0;
        // Start position, used to rewind if decoding throws; it only matters on seekable streams.
        long position = 0L;
        if (stream.CanSeek)
        {
            position = stream.Position;
        }
        if (charBytes == null)
        {
            charBytes = new byte[128];
        }
        if (singleChar == null)
        {
            singleChar = new char[1];
        }
        while (charsRead == 0)
        {
            byteCount = (twoBytesPerChar ? 2 : 1);
            int value = stream.ReadByte();
            // Stored before the -1 check; the cast byte is ignored once byteCount drops to 0.
            charBytes[0] = (byte)value;
            if (value == -1)
            {
                byteCount = 0;
            }
            if (byteCount == 2)
            {
                value = stream.ReadByte();
                charBytes[1] = (byte)value;
                if (value == -1)
                {
                    // The second byte is missing, so only the byte that did arrive is decoded.
                    byteCount = 1;
                }
            }
            if (byteCount == 0)
            {
                return -1;
            }
            try
            {
                charsRead = decoder.GetChars(charBytes, 0, byteCount, singleChar, 0);
            }
            catch
            {
                // Passes the distance back to the position saved on entry, so the bytes of the
                // failed char can be read again, then rethrows.
                if (stream.CanSeek)
                {
                    stream.Seek(position - stream.Position, 1);
                }
                throw;
            }
        }
        return singleChar[0];
    }
    /// <summary>
    /// Returns an array trimmed to the chars actually decoded, so it is shorter than count when
    /// data runs out; count 0 gives an empty array.
    /// </summary>
    public char[] ReadCharArray(int count)
    {
        EnsureOpen();
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        char[] chars = new char[count];
        int charsRead = InternalReadChars(chars, 0, count);
        if (charsRead != count)
        {
            char[] copy = new char[charsRead];
            // BlockCopy counts bytes and a char is two bytes, hence 2 * charsRead.
            Buffer.BlockCopy(chars, 0, copy, 0, 2 * charsRead);
            chars = copy;
        }
        return chars;
    }
    /// <summary>
    /// Passes the read to the stream after the argument checks; it may return fewer than count
    /// bytes.
    /// </summary>
    public int Read(byte[] buffer, int index, int count)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException();
        }
        if (index < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        if (buffer.Length - index < count)
        {
            throw new ArgumentException();
        }
        EnsureOpen();
        return stream.Read(buffer, index, count);
    }
    private void EnsureOpen()
    {
        if (stream == null)
        {
            throw new Exception();
        }
    }
    /// <summary>
    /// Keeps reading until count bytes arrive or a read returns 0, then trims the array. For
    /// example, asking for 10 bytes when 6 remain returns a 6-byte array rather than throwing.
    /// </summary>
    public byte[] ReadBytes(int count)
    {
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        EnsureOpen();
        byte[] result = new byte[count];
        int numRead = 0;
        int n;
        do
        {
            // Here count is the number of bytes still missing, so each read fills the unfilled
            // tail of result.
            n = stream.Read(result, numRead, count);
            if (n == 0)
            {
                break;
            }
            numRead += n;
            count -= n;
        }
        while (count > 0);
        if (numRead != result.Length)
        {
            byte[] copy = new byte[numRead];
            Buffer.BlockCopy(result, 0, copy, 0, numRead);
            result = copy;
        }
        return result;
    }
    /// <summary>
    /// Fills buffer[0..numBytes) or throws EndOfStreamException, so unlike ReadBytes a short read
    /// is an error. numBytes must not exceed the buffer length, which is at least 16.
    /// </summary>
    private void FillBuffer(int numBytes)
    {
        EnsureOpen();
        int bytesRead = 0;
        int n = 0;
        // The single-byte fast path skips the Read loop.
        if (numBytes == 1)
        {
            n = stream.ReadByte();
            if (n == -1)
            {
                throw new EndOfStreamException();
            }
            buffer[0] = (byte)n;
            return;
        }
        do
        {
            n = stream.Read(buffer, bytesRead, numBytes - bytesRead);
            if (n == 0)
            {
                throw new EndOfStreamException();
            }
            bytesRead += n;
        }
        while (bytesRead < numBytes);
    }
    /// <summary>
    /// Each byte carries 7 bits, lowest group first, and bit 7 set means another byte follows. For
    /// example, 0xAC 0x02 gives 0x2C | (0x02 &lt;&lt; 7) = 300. Reaching a sixth byte (shift 35)
    /// means the value cannot fit an int, so it throws FormatException.
    /// </summary>
    internal int Read7BitEncodedInt()
    {
        int count = 0;
        int shift = 0;
        byte current;
        do
        {
            if (shift == 35)
            {
                throw new FormatException();
            }
            current = ReadByte();
            count |= (current & 0x7F) << shift;
            shift += 7;
        }
        while ((current & 0x80) != 0);
        return count;
    }
    /// <summary>
    /// For a ByteBufferStream the read is left to that stream. Otherwise the bytes are in neither
    /// little- nor big-endian order: byte 1 is bits 24-31, byte 0 bits 16-23, byte 2 bits 8-15 and
    /// byte 3 bits 0-7. So bytes 01 02 03 04 give 0x02010304.
    /// </summary>
    public int ReadInt32()
    {
        if (isBufferStream)
        {
            return ((ByteBufferStream)stream).ReadInt32();
        }
        FillBuffer(4);
        return buffer[3] | (buffer[2] << 8) | (buffer[1] << 24) | (buffer[0] << 16);
    }
    /// <summary>
    /// Byte 3 is bits 24-31, byte 1 bits 16-23, byte 2 bits 8-15 and byte 0 bits 0-7, so bytes 01
    /// 02 03 04 give 0x04020301.
    /// </summary>
    public uint ReadUInt32()
    {
        FillBuffer(4);
        return ((uint)buffer[2] << 8) | ((uint)buffer[1] << 16) | ((uint)buffer[3] << 24) | buffer[0];
    }
    /// <summary>
    /// The low word comes from bytes 6, 7, 3, 0 (high to low) and the high word from bytes 5, 1, 4,
    /// 2. The (uint) cast stops the low word from sign-extending into the upper 32 bits when byte 6
    /// has its top bit set.
    /// </summary>
    public long ReadInt64()
    {
        FillBuffer(8);
        byte[] array = buffer;
        return ((uint)(array[0] | (array[3] << 8) | (array[6] << 24) | (array[7] << 16))) | ((long)(array[2] | (array[1] << 16) | (array[5] << 24) | (array[4] << 8)) << 32);
    }
    /// <summary>
    /// The low word comes from bytes 6, 1, 0, 3 (high to low) and the high word from bytes 2, 7, 5,
    /// 4. The high int may be negative, but the sign bits from widening it are shifted out by
    /// &lt;&lt; 32.
    /// </summary>
    public ulong ReadUInt64()
    {
        FillBuffer(8);
        byte[] array = buffer;
        return ((uint)(array[0] << 8 | (array[6] << 24) | array[3] | (array[1] << 16))) | ((ulong)(array[2] << 24 | array[4] | (array[7] << 16) | (array[5] << 8)) << 32);
    }
    /// <summary>
    /// Plain little-endian, so bytes 34 12 give 0x1234; ReadUInt16 uses the same layout.
    /// </summary>
    public short ReadInt16()
    {
        FillBuffer(2);
        byte[] array = buffer;
        return (short)((array[1] << 8) | array[0]);
    }
    public ushort ReadUInt16()
    {
        FillBuffer(2);
        byte[] array = buffer;
        return (ushort)((array[1] << 8) | array[0]);
    }
    /// <summary>
    /// Creates the 16-byte array once. Bytes left over from an earlier read stay in it, which does
    /// not matter because each caller reads only the positions it has just written.
    /// </summary>
    private byte[] GetScratchBuffer()
    {
        byte[] array = scratchBytes;
        if (array == null)
        {
            array = (scratchBytes = new byte[16]);
        }
        return array;
    }
    /// <summary>
    /// Scratch holds stream bytes 1, 0, 3, 2, which BinaryReader reads as little-endian, so stream
    /// byte 2 becomes the most significant byte.
    /// </summary>
    public float ReadSingle2()
    {
        FillBuffer(4);
        byte[] array = buffer;
        byte[] array2 = GetScratchBuffer();
        array2[2] = array[3];
        array2[3] = array[2];
        array2[1] = array[0];
        array2[0] = array[1];
        return GetScratchReader(array2).ReadSingle();
    }
    /// <summary>
    /// Scratch holds stream bytes 0, 5, 4, 1, 6, 2, 3, 7, read as little-endian, so stream byte 7
    /// carries the sign and the top exponent bits.
    /// </summary>
    public double ReadDouble2()
    {
        FillBuffer(8);
        byte[] array = buffer;
        byte[] array2 = GetScratchBuffer();
        array2[3] = array[1];
        array2[1] = array[5];
        array2[6] = array[3];
        array2[0] = array[0];
        array2[2] = array[4];
        array2[5] = array[2];
        array2[7] = array[7];
        array2[4] = array[6];
        return GetScratchReader(array2).ReadDouble();
    }
    /// <summary>
    /// Permutes the 16 bytes before DecimalFromBytes splits them into lo, mid, hi and flags. The
    /// flags word (scratch 12-15) comes from stream bytes 13, 0, 6 and 2, so the scale is stream
    /// byte 6 and the sign is the top bit of stream byte 2.
    /// </summary>
    public decimal ReadDecimal()
    {
        FillBuffer(16);
        byte[] array = buffer;
        byte[] array2 = GetScratchBuffer();
        array2[6] = array[9];
        array2[13] = array[0];
        array2[14] = array[6];
        array2[8] = array[1];
        array2[9] = array[10];
        array2[5] = array[5];
        array2[7] = array[11];
        array2[3] = array[8];
        array2[4] = array[7];
        array2[2] = array[12];
        array2[1] = array[4];
        array2[15] = array[2];
        array2[10] = array[14];
        array2[11] = array[3];
        array2[12] = array[13];
        array2[0] = array[15];
        return DecimalFromBytes(array2);
    }
    /// <summary>
    /// Reuses one MemoryStream and BinaryReader. Each call writes all 16 scratch bytes from
    /// position 0 (the stream grows past its initial capacity of 8) and rewinds, so the returned
    /// reader starts at the new data.
    /// </summary>
    private BinaryReader GetScratchReader(byte[] array)
    {
        MemoryStream memoryStream = scratchStream;
        BinaryReader binaryReader = scratchReader;
        if (memoryStream == null)
        {
            scratchStream = (memoryStream = new MemoryStream(8));
            scratchReader = (binaryReader = new BinaryReader(memoryStream));
        }
        else
        {
            // This is the same stream as memoryStream; rewinding before Write makes the new bytes
            // replace the old ones instead of being appended.
            binaryReader.BaseStream.Position = 0L;
        }
        memoryStream.Write(array, 0, array.Length);
        memoryStream.Position = 0L;
        return binaryReader;
    }
}
/// <summary>
/// Holds one float. ObjectValue accepts anything Convert.ToSingle handles, and AssignFrom converts
/// from the listed numeric variants and throws ArgumentOutOfRangeException for any other element
/// type.
/// </summary>
internal sealed class FloatVariant : VariantBase
{
    private float number;
    public FloatVariant() : base(24) { }
    public float Value { get { return number; } set { number = value; } }
    public override object ObjectValue
    {
        get { return Value; }
        set { Value = Convert.ToSingle(value); }
    }
    /// <summary>
    /// Copies both the value and the tag into a new instance.
    /// </summary>
    public override VariantBase Clone() {
        FloatVariant copy = new FloatVariant();
        copy.Value = number;
        copy.SetTag(GetTag());
        return copy;
    }
    /// <summary>
    /// The tag is copied before the switch, so it is already replaced if the source type is
    /// unsupported and the method throws. Wide integer sources can lose precision; for example, an
    /// int 16777217 becomes 16777216.
    /// </summary>
    public override VariantBase AssignFrom(VariantBase other) {
        SetTag(other.GetTag());
        switch (other.GetVariantType())
        {
            case DataElementType.Single:
                Value = ((FloatVariant)other).Value;
                break;
            case DataElementType.Decimal:
                Value = (float)((DecimalVariant)other).Value;
                break;
            case DataElementType.Long:
                Value = (float)((LongVariant)other).Value;
                break;
            case DataElementType.Int32:
                Value = (float)((IntVariant)other).Value;
                break;
            case DataElementType.Int64:
                Value = (float)((Int64Cell)other).GetValue();
                break;
            case DataElementType.Double:
                Value = (float)((DoubleVariant)other).Value;
                break;
            case DataElementType.UInt16:
                Value = (float)((UShortVariant)other).Value;
                break;
            case DataElementType.UInt32:
                Value = (float)((UInt32Cell)other).GetValue();
                break;
            case DataElementType.Flag:
                Value = (float)((FlagVariant)other).Value;
                break;
            case DataElementType.Byte:
                Value = (float)((ByteVariant)other).Value;
                break;
            case DataElementType.Boxed:
                // Boxed values go through Convert.ToSingle, which throws for types it cannot
                // convert.
                Value = Convert.ToSingle((object)((BoxedVariant)other).Value);
                break;
            case DataElementType.Int16:
                Value = (float)((ShortVariant)other).Value;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
/// <summary>
/// Holds one int and converts other values into it; the casts and the Convert calls below treat
/// out-of-range input differently.
/// </summary>
internal sealed class IntVariant : VariantBase
{
    private int number;
    public IntVariant() : base(1) { }
    public IntVariant(int val) : this()
    {
        number = val;
    }
    public int Value { get { return number; } set { number = value; } }
    public override object ObjectValue
    {
        get { return Value; }
        // Wider and floating-point sources use explicit casts, which in the default unchecked
        // context truncate instead of throwing. So a long 4294967297 becomes 1 and a double 3.9
        // becomes 3.
        set
        {
            switch (value)
            {
                case long longValue:
                    Value = (int)longValue;
                    break;
                case ushort ushortValue:
                    Value = (int)ushortValue;
                    break;
                case uint uintValue:
                    Value = (int)uintValue;
                    break;
                case ulong ulongValue:
                    Value = (int)ulongValue;
                    break;
                case float floatValue:
                    Value = (int)floatValue;
                    break;
                case double doubleValue:
                    Value = (int)doubleValue;
                    break;
                default:
                    // A decimal reaches this branch and is rounded to nearest even (2.5 gives 2,
                    // 3.5 gives 4) rather than truncated; out-of-range input throws
                    // OverflowException.
                    Value = Convert.ToInt32(value);
                    break;
            }
        }
    }
    public override VariantBase Clone() {
        IntVariant copy = new IntVariant();
        copy.Value = number;
        copy.SetTag(GetTag());
        return copy;
    }
    /// <summary>
    /// Mixes two conversion styles: the Int64 and Boxed branches use Convert and throw on overflow,
    /// while the cast branches truncate or wrap.
    /// </summary>
    public override VariantBase AssignFrom(VariantBase other) {
        SetTag(other.GetTag());
        switch (other.GetVariantType())
        {
            case DataElementType.Typed:
                // A Typed source goes through Convert.ToByte first, so only values 0-255 succeed.
                Value = (int)Convert.ToByte(((TypedVariant)other).Value);
                break;
            case DataElementType.Decimal:
                Value = (int)((DecimalVariant)other).Value;
                break;
            case DataElementType.Long:
                Value = (int)((LongVariant)other).Value;
                break;
            case DataElementType.Int32:
                Value = ((IntVariant)other).Value;
                break;
            case DataElementType.Double:
                Value = (int)((DoubleVariant)other).Value;
                break;
            case DataElementType.UInt16:
                Value = (int)((UShortVariant)other).Value;
                break;
            case DataElementType.Int64:
                Value = Convert.ToInt32(((Int64Cell)other).GetValue());
                break;
            case DataElementType.Boxed:
                Value = Convert.ToInt32((object)((BoxedVariant)other).Value);
                break;
            case DataElementType.Int16:
                Value = Convert.ToInt32(((ShortVariant)other).Value);
                break;
            case DataElementType.IntPtr:
                Value = (int)((IntPtrVariant)other).Value;
                break;
            case DataElementType.UIntPtr:
                // Narrowed through uint and then reinterpreted as int, so 0xFFFFFFFF gives -1 in
                // an unchecked context.
                Value = (int)(uint)((UIntPtrVariant)other).Value;
                break;
            case DataElementType.Single:
                Value = (int)((FloatVariant)other).Value;
                break;
            case DataElementType.Byte:
                Value = (int)((ByteVariant)other).Value;
                break;
            case DataElementType.Flag:
                Value = (int)((FlagVariant)other).Value;
                break;
            case DataElementType.UInt32:
                Value = (int)((UInt32Cell)other).GetValue();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
/// <summary>
/// Pads a block to its full length with bytes equal to the pad count and checks that layout when
/// reading it back, as PKCS#7 defines. Initialize does nothing and the instance keeps no state.
/// </summary>
internal sealed class Pkcs7Padding : PaddingBase
{
    public Pkcs7Padding()
    {
    }
    public void Initialize()
    {
    }
    public string Name
    {
        get { return StringTable.Get(503620845); }
    }
    /// <summary>
    /// Writes the pad count into every byte from offset to the end and returns that count. For
    /// example, a 16-byte block with offset 13 gets three bytes of 3. When offset equals the block
    /// length, nothing is written and 0 is returned.
    /// </summary>
    public int FillPadding(byte[] block, int offset)
    {
        var padValue = (byte)(block.Length - offset);
        for (; offset < block.Length; offset++)
            block[offset] = padValue;
        return padValue;
    }
    /// <summary>
    /// Takes the pad count from the last byte and checks that it is within 1..block length and that
    /// the last padLength bytes all equal it. So a block ending 0x02 0x02 returns 2, while one
    /// ending 0x01 0x02 throws PaddingException. The block is left unchanged.
    /// </summary>
    public int GetPaddingLength(byte[] block)
    {
        int padLength = block[block.Length - 1];
        if (padLength < 1 || padLength > block.Length)
        {
            throw new PaddingException(StringTable.Get(503620857));
        }
        for (int i = 1; i <= padLength; i++)
        {
            if (block[block.Length - i] != padLength)
            {
                throw new PaddingException(StringTable.Get(503620857));
            }
        }
        return padLength;
    }
}
/// <summary>
/// Holds one ushort; it converts like IntVariant but narrows to 0-65535.
/// </summary>
internal sealed class UShortVariant : VariantBase
{
    private ushort number;
    public UShortVariant() : base(6) { }
    public ushort Value { get { return number; } set { number = value; } }
    public override object ObjectValue
    {
        get { return Value; }
        // Signed and wider sources are cast, so in an unchecked context -1 becomes 65535 and 70000
        // becomes 4464. Byte, decimal, string and similar input goes through Convert.ToUInt16,
        // which throws when out of range.
        set
        {
            switch (value)
            {
                case short shortValue:
                    Value = (ushort)shortValue;
                    break;
                case int intValue:
                    Value = (ushort)intValue;
                    break;
                case long longValue:
                    Value = (ushort)longValue;
                    break;
                case uint uintValue:
                    Value = (ushort)uintValue;
                    break;
                case ulong ulongValue:
                    Value = (ushort)ulongValue;
                    break;
                case float floatValue:
                    Value = (ushort)floatValue;
                    break;
                case double doubleValue:
                    Value = (ushort)doubleValue;
                    break;
                default:
                    Value = Convert.ToUInt16(value);
                    break;
            }
        }
    }
    public override VariantBase Clone() {
        UShortVariant copy = new UShortVariant();
        copy.Value = number;
        copy.SetTag(GetTag());
        return copy;
    }
    /// <summary>
    /// The Int16 and Boxed branches use Convert and throw outside 0-65535, so a negative short
    /// fails, while the other branches cast and wrap.
    /// </summary>
    public override VariantBase AssignFrom(VariantBase other) {
        SetTag(other.GetTag());
        switch (other.GetVariantType())
        {
            case DataElementType.Typed:
                Value = (ushort)Convert.ToByte(((TypedVariant)other).Value);
                break;
            case DataElementType.Decimal:
                Value = (ushort)((DecimalVariant)other).Value;
                break;
            case DataElementType.Long:
                Value = (ushort)((LongVariant)other).Value;
                break;
            case DataElementType.Int32:
                Value = (ushort)((IntVariant)other).Value;
                break;
            case DataElementType.Double:
                Value = (ushort)((DoubleVariant)other).Value;
                break;
            case DataElementType.UInt16:
                Value = ((UShortVariant)other).Value;
                break;
            case DataElementType.UInt32:
                Value = (ushort)((UInt32Cell)other).GetValue();
                break;
            case DataElementType.Int64:
                Value = (ushort)((Int64Cell)other).GetValue();
                break;
            case DataElementType.Flag:
                Value = (ushort)((FlagVariant)other).Value;
                break;
            case DataElementType.Boxed:
                Value = Convert.ToUInt16((object)((BoxedVariant)other).Value);
                break;
            case DataElementType.Int16:
                Value = Convert.ToUInt16(((ShortVariant)other).Value);
                break;
            case DataElementType.IntPtr:
                Value = (ushort)(int)((IntPtrVariant)other).Value;
                break;
            case DataElementType.UIntPtr:
                Value = (ushort)(uint)((UIntPtrVariant)other).Value;
                break;
            case DataElementType.Single:
                Value = (ushort)((FloatVariant)other).Value;
                break;
            case DataElementType.Byte:
                Value = (ushort)((ByteVariant)other).Value;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
