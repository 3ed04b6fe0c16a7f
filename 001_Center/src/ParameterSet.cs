/// <summary>
/// Holds an index, a byte buffer, a long position and an int flags value for a ParameterBase; each
/// is read through a getter and replaced only through its Set method.
/// </summary>
internal sealed class ParameterSet : ParameterBase
{
    private int index;
    private byte[] data;
    private long position;
    private int flags;

    public ParameterSet()
    {
    }

    public int Index
    {
        get
        {
            return index;
        }
    }

    public void SetIndex(int value)
    {
        index = value;
    }

    public byte[] Data
    {
        get
        {
            return data;
        }
    }

    /// <summary>
    /// Stores the array reference itself, so later changes to the caller's array show through Data.
    /// </summary>
    public void SetData(byte[] value)
    {
        data = value;
    }

    public long Position
    {
        get
        {
            return position;
        }
    }

    public void SetPosition(long value)
    {
        position = value;
    }

    public int Flags()
    {
        return flags;
    }

    public void SetFlags(int value)
    {
        flags = value;
    }
}
