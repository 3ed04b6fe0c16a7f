/// <summary>
/// Checks a signature by recomputing the expected bytes for the value and key with a lazily built
/// shared transform, then comparing them to the given bytes.
/// </summary>
internal static class SignatureVerifier
{
    private static ResilientTransform transform;
    private static bool initialized;
    private static readonly BigNumber PublicExponent = BigNumber.ard(65537ul);
    private static readonly byte[] PublicModulus = LoadPublicModulus();
    private static readonly object SyncRoot = new object();

    /// <summary>
    /// Double-checked initialization: the outer test skips the lock once the transform is built,
    /// and the inner test stops a thread that waited on the lock from rebuilding it. initialized is
    /// set only after transform is assigned.
    /// </summary>
    private static void EnsureInitialized()
    {
        if (initialized)
        {
            return;
        }
        lock (SyncRoot)
        {
            if (initialized)
            {
                return;
            }
            BigNumber modulus = new BigNumber(1, PublicModulus);
            CipherSettings settings = new CipherSettings(false, modulus, PublicExponent);
            transform = new ResilientTransform(true, settings, false);
            initialized = true;
        }
    }

    private static byte[] LoadPublicModulus()
    {
        return null;
    }

    public static bool VerifySignature(object value, byte[] signature, ulong key)
    {
        // A null signature or value returns false before the transform is ever built.
        if (signature == null)
        {
            return false;
        }
        if (value == null)
        {
            return false;
        }
        EnsureInitialized();
        byte[] expected = KeyedEncryptor.EncryptWithKey(value, key, transform);
        return BytesEqual(signature, expected);
    }

    private static bool BytesEqual(byte[] left, byte[] right)
    {
        if (left.Length != right.Length)
        {
            return false;
        }
        for (int i = 0; i < left.Length; i++)
        {
            if (left[i] != right[i])
            {
                return false;
            }
        }
        return true;
    }
}
