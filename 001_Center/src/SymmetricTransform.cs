internal abstract partial class SymmetricTransform : IStreamCodec
{
    public abstract void Initialize(bool forEncoding, KeyParameters parameters);
    public abstract int GetOutputSize(int length);
    public abstract int GetInputSize(int length);
    public abstract byte[] EncodeRange(byte[] input, int offset, int length);
    public abstract byte[] DecodeRange(byte[] input, int offset, int length);

    protected SymmetricTransform()
    {
    }

    protected static readonly byte[] EmptyBuffer = new byte[0];

    /// <summary>
    /// Shorthand for EncodeRange over the whole input; a null input throws on Length.
    /// </summary>
    public virtual byte[] Encode(byte[] input)
    {
        return EncodeRange(input, 0, input.Length);
    }

    public virtual int EncodeInto(byte[] input, byte[] output, int outputOffset)
    {
        return EncodeBlock(input, 0, input.Length, output, outputOffset);
    }

    /// <summary>
    /// Encodes the range, copies the result to output at outputOffset and returns its length; a
    /// null result writes nothing and returns 0. The size check runs before copying, so with a
    /// 16-byte output, offset 10 and 8 encoded bytes it throws CryptoException and leaves output
    /// untouched.
    /// </summary>
    public virtual int EncodeBlock(byte[] input, int offset, int length, byte[] output, int outputOffset)
    {
        byte[] encoded = EncodeRange(input, offset, length);
        if (encoded == null)
        {
            return 0;
        }
        if (outputOffset + encoded.Length > output.Length)
        {
            throw new CryptoException(StringTable.GetString(503621038));
        }
        encoded.CopyTo(output, outputOffset);
        return encoded.Length;
    }

    public virtual byte[] Decode(byte[] input)
    {
        return DecodeRange(input, 0, input.Length);
    }

    /// <summary>
    /// Copies the bytes from EncodeFinal to output at outputOffset under the same size check, and
    /// returns how many were written.
    /// </summary>
    public virtual int EncodedLength(byte[] output, int outputOffset)
    {
        byte[] remaining = EncodeFinal();
        if (outputOffset + remaining.Length > output.Length)
        {
            throw new CryptoException(StringTable.GetString(503621038));
        }
        remaining.CopyTo(output, outputOffset);
        return remaining.Length;
    }

    public virtual int DecodeInto(byte[] input, byte[] output, int outputOffset)
    {
        return DecodeBlock(input, 0, input.Length, output, outputOffset);
    }

    /// <summary>
    /// Writes the output of EncodeBlock and then the bytes from EncodedLength directly after it,
    /// and returns the total; 8 block bytes and 4 final bytes return 12.
    /// </summary>
    public virtual int DecodeBlock(byte[] input, int offset, int length, byte[] output, int outputOffset)
    {
        int written = EncodeBlock(input, offset, length, output, outputOffset);
        written += EncodedLength(output, outputOffset + written);
        return written;
    }
}
