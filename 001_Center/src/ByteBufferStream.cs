/*
 * Keeps bytes in one array and reads, writes and seeks over it like a stream, either growing an
 * array of its own or working on a caller's array without growth. The internal indexes origin,
 * position, length and capacity are absolute offsets into that array, while Length and Position
 * are reported relative to origin. Writes past the end extend length, grow the array through
 * EnsureCapacity and SetCapacity when growth is allowed, and zero any gap so stale bytes never
 * show through. Skip and ReadInt32 add forward skipping and four-byte reads on the same position.
 */
using System;
using System.IO;

internal sealed class ByteBufferStream : ByteSource, IDisposable
{
    #region attributs
    /// <summary>
    /// The backing array; the array constructors store the caller's array itself, so writes go
    /// straight into it.
    /// </summary>
    private byte[] buffer;
    /// <summary>
    /// Absolute index where the visible data begins; Position, Length, ToArray and WriteTo all
    /// count from here.
    /// </summary>
    private int origin;
    private int position;
    /// <summary>
    /// Absolute end of the data, not a count: with origin 10 and 20 bytes of data, length is 30.
    /// </summary>
    private int length;
    /// <summary>
    /// Tracks the usable size of buffer; growth past it needs SetCapacity.
    /// </summary>
    private int capacity;
    /// <summary>
    /// Only the capacity constructors set this to true; the array constructors keep false, so
    /// SetCapacity throws for them once growth is needed.
    /// </summary>
    private bool expandable;
    private bool writable;
    private bool isOpen;
    private bool disposed;
    #endregion

    public ByteBufferStream()
        : this(0) { }

    /// <summary>
    /// Starts with length and position 0 and a new zeroed array that may grow and be written.
    /// </summary>
    public ByteBufferStream(int capacity)
    {
        if (capacity < 0)
            throw new ArgumentOutOfRangeException();

        this.buffer = new byte[capacity];
        this.capacity = capacity;
        this.expandable = true;
        this.writable = true;
        this.origin = 0;
        this.isOpen = true;
    }

    public ByteBufferStream(byte[] data)
        : this(data, true) { }

    public ByteBufferStream(byte[] data, bool writable)
    {
        if (data == null)
            throw new ArgumentNullException();

        this.buffer = data;
        // The whole array is visible data, so length and capacity both equal its size, and writing
        // past it throws in SetCapacity.
        this.length = (this.capacity = data.Length);
        this.writable = writable;
        this.origin = 0;
        this.isOpen = true;
    }

    public ByteBufferStream(byte[] data, int index, int count)
        : this(data, index, count, true) { }

    public ByteBufferStream(byte[] data, int index, int count, bool writable)
    {
        if (data == null)
            throw new ArgumentNullException();

        if (index < 0)
            throw new ArgumentOutOfRangeException();

        if (count < 0)
            throw new ArgumentOutOfRangeException();

        // Rejects ranges that run past the array, e.g. a 10-byte array with index 5 and count 6.
        if (data.Length - index < count)
            throw new ArgumentException();

        this.buffer = data;
        // Position starts at the window's first byte, length and capacity at its end: index 10 and
        // count 20 give origin 10 and length 30, while Length reports 20.
        this.origin = (this.position = index);
        this.length = (this.capacity = index + count);
        this.writable = writable;
        this.expandable = false;
        this.isOpen = true;
    }

    #region overrides
    public override Boolean CanRead => this.isOpen;

    public override Boolean CanSeek => this.isOpen;

    public override Boolean CanWrite => this.writable;

    /// <summary>
    /// Only marks the instance closed and read-only; the array is kept, and a second call does
    /// nothing.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
        if (this.disposed)
            return;

        if (disposing)
        {
            this.isOpen = false;
            this.writable = false;
            this.expandable = false;
        }
        this.disposed = true;
    }
    #endregion

    #region methodes privees
    /// <summary>
    /// Grows to the largest of the requested size, 256 and twice the current capacity: capacity 300
    /// needing 301 becomes 600, capacity 0 needing 10 becomes 256. Returns true only when a new
    /// array was made, which callers use to skip zeroing, since a new array is already all zeros. A
    /// negative request raises IOException.
    /// </summary>
    private Boolean EnsureCapacity(Int32 value)
    {
        if (value < 0)
            throw new IOException();

        if (value > this.capacity)
        {
            Int32 num = value;
            if (num < 256)
                num = 256;

            if (num < this.capacity * 2)
                num = this.capacity * 2;

            SetCapacity(num);
            return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Nothing is held outside the array, so there is nothing to flush.
    /// </summary>
    public override void Flush()
    {
    }

    /// <summary>
    /// Hands out the live backing array, including bytes before origin and spare room after length.
    /// </summary>
    internal byte[] GetBuffer() => this.buffer;

    /// <summary>
    /// Gives absolute start and end indexes into GetBuffer's array, unlike Position and Length,
    /// which are origin-relative.
    /// </summary>
    internal void GetBounds(out Int32 start, out Int32 end)
    {
        if (!this.isOpen)
            throw new Exception();

        start = this.origin;
        end = this.length;
    }

    internal Int32 GetPosition()
    {
        if (!this.isOpen)
            throw new Exception();

        return this.position;
    }

    /// <summary>
    /// Moves forward by at most the bytes left and returns how far it moved: length 10, position 8,
    /// count 5 moves 2. A negative count or a position already past the end moves 0.
    /// </summary>
    public Int32 Skip(Int32 count)
    {
        if (!this.isOpen)
            throw new Exception();

        Int32 num = this.length - this.position;
        if (num > count)
            num = count;

        if (num < 0)
            num = 0;

        this.position += num;
        return num;
    }

    /// <summary>
    /// Counts from origin to capacity, whatever the current position.
    /// </summary>
    public Int32 RemainingCapacity()
    {
        if (!this.isOpen)
            throw new Exception();

        return this.capacity - this.origin;
    }

    /// <summary>
    /// Reallocates to exactly value bytes and copies everything from index 0 up to length, so bytes
    /// before origin are kept too; a value of 0 drops the array. An unchanged value returns early
    /// even when growth is not allowed.
    /// </summary>
    public void SetCapacity(Int32 value)
    {
        if (!this.isOpen)
            throw new Exception();

        if (value == this.capacity)
            return;

        if (!this.expandable)
            throw new Exception();

        // Shrinking below the data end would lose bytes, so it is refused.
        if (value < this.length)
            throw new ArgumentOutOfRangeException();

        if (value > 0)
        {
            Byte[] array = new Byte[value];
            if (this.length > 0)
                Buffer.BlockCopy(this.buffer, 0, array, 0, this.length);

            this.buffer = array;
        }
        else
            this.buffer = null;

        this.capacity = value;
    }

    public override Int64 Length
    {
        get
        {
            if (!this.isOpen)
                throw new Exception();

            return this.length - this.origin;
        }
    }

    public override Int64 Position
    {
        get
        {
            if (!this.isOpen)
                throw new Exception();

            return this.position - this.origin;
        }
        set
        {
            if (!this.isOpen)
                throw new Exception();

            if (value < 0L)
                throw new ArgumentOutOfRangeException();

            if (value > 2147483647L)
                throw new ArgumentOutOfRangeException();

            // There is no check against length, so position may be set past the end; the next
            // write zero-fills the gap.
            this.position = this.origin + (Int32)value;
        }
    }

    public override Int32 Read(Byte[] destination, Int32 offset, Int32 count)
    {
        if (!this.isOpen)
            throw new Exception();

        if (destination == null)
            throw new ArgumentNullException();

        if (offset < 0)
            throw new ArgumentOutOfRangeException();

        if (count < 0)
            throw new ArgumentOutOfRangeException();

        if (destination.Length - offset < count)
            throw new ArgumentException();

        // Bytes left in the data; this is negative when position was moved past the end, and then
        // 0 is returned.
        Int32 num = this.length - this.position;
        if (num > count)
            num = count;

        if (num <= 0)
            return 0;

        // Copies of up to 8 bytes use a plain loop, larger ones Buffer.BlockCopy.
        if (num <= 8)
        {
            for (Int32 j = 0; j < num; j++)
                destination[offset + j] = this.buffer[this.position + j];
        }
        else
            Buffer.BlockCopy(this.buffer, this.position, destination, offset, num);

        this.position += num;
        return num;
    }

    public override Int32 ReadByte()
    {
        if (!this.isOpen)
            throw new Exception();

        if (this.position >= this.length)
            return -1;

        return this.buffer[this.position++];
    }

    /// <summary>
    /// Origins 0, 1 and 2 measure from origin, the current position and the data end; any move that
    /// lands before origin raises IOException. Returns the absolute buffer index, so with origin
    /// 10, seeking to 5 from the start returns 15 while Position reads 5.
    /// </summary>
    public override Int64 Seek(Int64 offset, Int32 seekOrigin)
    {
        if (!this.isOpen)
            throw new Exception();

        if (offset > 2147483647L)
            throw new ArgumentOutOfRangeException();

        switch (seekOrigin)
        {
            case 0:
                if (offset < 0L)
                    throw new IOException();

                this.position = this.origin + (Int32)offset;
                break;
            case 1:
                if (offset + (Int64)this.position < (Int64)this.origin)
                    throw new IOException();

                this.position += (Int32)offset;
                break;
            case 2:
                if ((Int64)this.length + offset < (Int64)this.origin)
                    throw new IOException();

                this.position = this.length + (Int32)offset;
                break;
            default:
                throw new ArgumentException();
        }
        return this.position;
    }

    public override void SetLength(Int64 value)
    {
        if (!this.writable)
            throw new Exception();

        if (value > 2147483647L)
            throw new ArgumentOutOfRangeException();

        if (value < 0L || value > 2147483647 - this.origin)
            throw new ArgumentOutOfRangeException();

        Int32 num = this.origin + (Int32)value;
        // A reallocated array is already zeroed; otherwise growing length must clear the bytes
        // between the old and new end, which may hold earlier data. Shrinking just moves length
        // down and pulls position back to it.
        if (!EnsureCapacity(num) && num > this.length)
            Array.Clear(this.buffer, this.length, num - this.length);

        this.length = num;
        if (this.position > num)
            this.position = num;
    }

    /// <summary>
    /// Copies only the window from origin to length, so later writes do not change the returned
    /// array.
    /// </summary>
    public Byte[] ToArray()
    {
        Byte[] array = new Byte[this.length - this.origin];
        Buffer.BlockCopy(this.buffer, this.origin, array, 0, this.length - this.origin);
        return array;
    }

    public override void Write(Byte[] source, Int32 offset, Int32 count)
    {
        if (!this.isOpen)
            throw new Exception();

        if (!this.writable)
            throw new Exception();

        if (source == null)
            throw new ArgumentNullException();

        if (offset < 0)
            throw new ArgumentOutOfRangeException();

        if (count < 0)
            throw new ArgumentOutOfRangeException();

        if (source.Length - offset < count)
            throw new ArgumentException();

        // A sum past Int32.MaxValue wraps to a negative number and is rejected here.
        Int32 num = this.position + count;
        if (num < 0)
            throw new IOException();

        if (num > this.length)
        {
            // A gap exists when position was moved past the data end; it is zeroed before length
            // is extended over it, unless EnsureCapacity has just made a fresh zeroed array.
            Boolean flag = this.position > this.length;
            if (num > this.capacity && this.EnsureCapacity(num))
                flag = false;

            if (flag)
                Array.Clear(this.buffer, this.length, num - this.length);

            this.length = num;
        }
        if (count <= 8)
        {
            for (Int32 j = 0; j < count; j++)
                this.buffer[this.position + j] = source[offset + j];
        }
        else
            Buffer.BlockCopy(source, offset, this.buffer, this.position, count);

        this.position = num;
    }

    public override void WriteByte(Byte value)
    {
        if (!this.isOpen)
            throw new Exception();

        if (!this.writable)
            throw new Exception();

        if (this.position >= this.length)
        {
            Int32 num = this.position + 1;
            // Same gap handling as Write, but only the bytes between the old end and position are
            // cleared, because one byte is then written at position.
            Boolean flag = this.position > this.length;
            if (num >= this.capacity && this.EnsureCapacity(num))
                flag = false;

            if (flag)
                Array.Clear(this.buffer, this.length, this.position - this.length);

            this.length = num;
        }
        this.buffer[this.position++] = value;
    }

    /// <summary>
    /// Writes the window from origin to length to the target stream in one call.
    /// </summary>
    public void WriteTo(Stream stream)
    {
        if (!this.isOpen)
            throw new Exception();

        if (stream == null)
            throw new ArgumentNullException();

        stream.Write(this.buffer, this.origin, this.length - this.origin);
    }

    /// <summary>
    /// Advances position by 4 before checking; on a short read it leaves position at length and
    /// throws, so the partial bytes are consumed.
    /// </summary>
    internal Int32 ReadInt32()
    {
        if (!this.isOpen)
            throw new Exception();

        Int32 num;
        this.position = (num = this.position + 4);
        Int32 num2 = num;
        if (num2 > this.length)
        {
            this.position = this.length;
            throw new Exception();
        }
        // Bytes b0 b1 b2 b3 combine as b1 b0 b2 b3 from most to least significant: 01 02 03 04
        // gives 0x02010304.
        return (Int32)(this.buffer[num2 - 2] << 8 | this.buffer[num2 - 1] | this.buffer[num2 - 4] << 16 | this.buffer[num2 - 3] << 24);
    }
}
