/*
 * Abstract base for transforms that process blocks and a final block; Dispose does nothing unless
 * a subclass overrides it.
 */
using System;

internal abstract class TransformBase : IDisposable
{
    public abstract int TransformBlock(byte[] input, int offset, int length, byte[] output, int outputOffset);
    public abstract byte[] TransformFinalBlock(byte[] input, int offset, int length);

    protected TransformBase()
    {
    }

    public virtual void Dispose()
    {
    }
}
