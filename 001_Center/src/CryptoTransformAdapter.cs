/*
 * Lets any ICryptoTransform be used where a CryptoTransformBase is expected by passing each member
 * straight through to the wrapped transform.
 */
using System.Security.Cryptography;

internal sealed class CryptoTransformAdapter : CryptoTransformBase
{
    private ICryptoTransform transform;

    public CryptoTransformAdapter(ICryptoTransform inner)
    {
        transform = inner;
    }

    /// <summary>
    /// The adapter owns the wrapped transform: disposing the adapter disposes the inner one, which
    /// must not be used afterwards.
    /// </summary>
    public override void Dispose()
    {
        transform.Dispose();
    }

    public override bool CanReuseTransform => transform.CanReuseTransform;

    public override int InputBlockSize => transform.InputBlockSize;

    public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) => transform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

    public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) => transform.TransformFinalBlock(inputBuffer, inputOffset, inputCount);
}
