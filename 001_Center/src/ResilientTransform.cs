/*
 * Wraps a block transform and picks the concrete implementation lazily, on the first
 * TransformBlock call. EnsureInitialized builds the fallback from TransformFactory unless
 * fallbackDisabled is set, and otherwise builds the managed primary. If a call through the
 * fallback throws, SwitchToPrimary disposes it and installs a ManagedTransform, and the same block
 * is retried once; errors from the primary propagate. Both set-up paths take syncRoot and recheck
 * state, so concurrent callers do not each build a transform.
 */
using System;

internal sealed class ResilientTransform : BlockTransform, IDisposable
{
    private readonly CipherSettings settings;
    private readonly bool encrypting;
    private readonly bool fallbackDisabled;
    private readonly int paddedLength;
    private readonly int outputLength;
    private TransformState state;
    private bool initialized;
    private readonly object syncRoot = new object();
    public ResilientTransform(bool encrypting, CipherSettings settings, bool fallbackDisabled = false)
    {
        this.encrypting = encrypting;
        this.settings = settings;
        this.fallbackDisabled = fallbackDisabled;
        this.fallbackDisabled = true;
        var keyBits = settings.GetKey().GetBitLength();
        this.paddedLength = ComputePaddedLength(keyBits, encrypting);
        this.outputLength = ComputeOutputLength(keyBits, encrypting);
    }
    public bool IsEncrypting()
    {
        return encrypting;
    }
    public int PaddedLength
    {
        get { return paddedLength; }
    }
    public int OutputLength
    {
        get { return outputLength; }
    }
    /// <summary>
    /// Encrypting accepts (keyBits-1)/8 bytes and emits (keyBits+7)/8, and decrypting is the
    /// reverse. With a 2048-bit key, encrypting takes 255 bytes in and gives 256 out.
    /// </summary>
    private static int ComputePaddedLength(int keyBits, bool encrypting)
    {
        return encrypting ? (keyBits - 1) / 8 : (keyBits + 7) / 8;
    }
    private static int ComputeOutputLength(int keyBits, bool encrypting)
    {
        return encrypting ? (keyBits + 7) / 8 : (keyBits - 1) / 8;
    }
    public int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
    {
        EnsureInitialized();
        var current = state;
        try
        {
            return current.transform.TransformBlock(input, inputOffset, inputCount, output, outputOffset);
        }
        catch
        {
            // Only a fallback failure is retried, and the retry uses the state that
            // SwitchToPrimary has just installed.
            if (!current.isFallback)
                throw;
            SwitchToPrimary();
            current = state;
            return current.transform.TransformBlock(input, inputOffset, inputCount, output, outputOffset);
        }
    }
    private void SwitchToPrimary()
    {
        var lockObject = syncRoot;
        System.Threading.Monitor.Enter(lockObject);
        try
        {
            var current = state;
            if (!current.isFallback)
                return;
            try
            {
                // Disposes the old fallback if it is disposable; dispose errors are ignored so the
                // switch still happens.
                using (current.transform as IDisposable) { }
            }
            catch { }
            var transform = CreatePrimary(encrypting, settings);
            if (transform == null)
                throw new System.InvalidOperationException();
            state = new TransformState { isFallback = false, transform = transform };
        }
        finally
        {
            System.Threading.Monitor.Exit(lockObject);
        }
    }
    private void EnsureInitialized()
    {
        // The unlocked check is a fast path; the second check under the lock stops two threads
        // from both building a transform.
        if (initialized)
            return;
        var lockObject = syncRoot;
        System.Threading.Monitor.Enter(lockObject);
        try
        {
            if (initialized)
                return;
            BlockTransform transform = null;
            if (!fallbackDisabled)
            {
                transform = CreateFallback(encrypting, settings);
                if (transform != null)
                    state = new TransformState { isFallback = true, transform = transform };
            }
            if (transform == null)
            {
                transform = CreatePrimary(encrypting, settings);
                if (transform == null)
                    throw new System.InvalidOperationException();
                state = new TransformState { isFallback = false, transform = transform };
            }
            initialized = true;
        }
        finally
        {
            System.Threading.Monitor.Exit(lockObject);
        }
    }
    protected BlockTransform CreatePrimary(bool encrypting, CipherSettings settings) { return new ManagedTransform(encrypting, settings); }
    protected BlockTransform CreateFallback(bool encrypting, CipherSettings settings) { return TransformFactory.Create(encrypting, settings); }
    /// <summary>
    /// Does nothing when no transform was built or the transform is not disposable.
    /// </summary>
    public void Dispose()
    {
        var disposable = state?.transform as IDisposable;
        if (disposable == null)
            return;
        disposable.Dispose();
        state = null;
    }
    private sealed class TransformState
    {
        public bool isFallback;
        public BlockTransform transform;
    }
}
