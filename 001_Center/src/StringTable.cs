internal static partial class StringTable {
    /// <summary>
    /// Resource stream. It is null before the first decode and again after the cache reaches its
    /// size limit, which makes the next miss run the full setup again.
    /// </summary>
    private static ResourceStreamReader reader;
    private static int keySeed;
    /// <summary>
    /// Decoded strings keyed by token; the same dictionary is also the lock object used by
    /// GetString.
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, string> cache;
    /// <summary>
    /// Incremented by the static constructor, folded into the key during setup, then reset to zero.
    /// </summary>
    private static int counter;
    /// <summary>
    /// Used only when the resource has no shared key; a value of -1 means each entry stores its own
    /// key length.
    /// </summary>
    private static short fixedKeyLength;
    private static StringTableFlags flags;
    private static byte[] sharedKey;
    private static int mode;
    private static byte[] publicKeyToken;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static StringTable() {
        int control = 614061040;
        int hash = -2013668018 - control;
        cache = new System.Collections.Generic.Dictionary<int, string>((1207557501 ^ control) - hash);
        counter += ~-(-~~-~-~(1910279299 - control ^ hash));
        flags |= StringTableFlags.Initialized;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetString(int token) {
        string value;
        System.Collections.Generic.Dictionary<int, string> syncRoot = cache;
        lock (syncRoot) {
            string result;
            if (cache.TryGetValue(token, out result)) {
                value = result;
            } else {
                value = Decrypt(token, true);
            }
        }
        return value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string Decrypt(int token, bool useCache) {
        int control = -517131242;
        int hash = -2091682223 - control;
        string text;
        while (true) {
            int key;
            // First-use setup: opens the embedded resource, reads its key header, and derives
            // keySeed from counter, the integrity token and a mixing loop.
            if (reader == null) {
                System.Reflection.Assembly executing = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.Assembly calling = System.Reflection.Assembly.GetCallingAssembly();
                mode |= control + 2093292593 + hash;
                System.Reflection.Assembly resourceAssembly = executing;
                System.Text.StringBuilder nameBuilder = new System.Text.StringBuilder();
                int chars = -1554475429 - control - hash;
                nameBuilder.Append((char)(chars >> 16)).Append((char)chars);
                chars = control + -1666274886 + hash;
                nameBuilder.Append((char)(chars >> 16)).Append((char)chars);
                chars = 1666946633 - control ^ hash;
                nameBuilder.Append((char)chars).Append((char)(chars >> 16));
                chars = (control ^ -1664292385) + hash;
                nameBuilder.Append((char)chars).Append((char)(chars >> 16));
                chars = control + -1594347998 ^ hash;
                nameBuilder.Append((char)(chars >> 16)).Append((char)chars);
                System.IO.Stream resource = resourceAssembly.GetManifestResourceStream(nameBuilder.ToString());
                reader = new ResourceStreamReader(resource);
                short keyLength = (short)(reader.ReadInt16() ^ (short)(-~~-(-~~-(-~~((control ^ 1124805778) - hash)))));
                // A zero length means no shared key follows; the next short then gives the key
                // length for each entry.
                if (keyLength == 0) {
                    fixedKeyLength = (short)(reader.ReadInt16() ^ (short)~-(-~-~~-~-~(-2091685974 - control ^ hash)));
                } else {
                    sharedKey = reader.ReadBytes(keyLength);
                }
                calling = executing;
                System.Reflection.AssemblyName assemblyName = GetAssemblyName(calling);
                publicKeyToken = GetPublicKeyToken(assemblyName);
                key = counter;
                counter = 0;
                long integrityToken = AssemblyIntegrity.ComputeIntegrityToken();
                key ^= (int)(uint)integrityToken;
                key ^= (644939770 ^ control) - hash;
                int seed = key;
                int mixed = seed + (-920183352 - control ^ hash) ^ (control ^ -1989955685) + hash;
                int state = mixed * (-2091677012 - control ^ hash) % ((1122018366 ^ control) - hash);
                int step = 1057419856 - control + hash;
                int signals = state;
                IWaitNode<int> enumerator = ((WaiterBase<int>)new WaiterRegistry.TertiaryWaiter(control + 2091682223 ^ hash){signalCount = signals}).GetEnumerator();
                try {
                    // Each value produced by the enumerator is folded into state, and step shrinks
                    // as state grows; the final state is added to the key.
                    while (((ISlotState)enumerator).MoveNext()) {
                        int current = enumerator.GetCurrent();
                        state ^= current - step;
                        step -= state + 3 >> 8;
                    }
                } finally {
                    if (enumerator != null) {
                        enumerator.Dispose();
                    }
                }
                key ^= ~-(-~~-~-~-~(-805461916 - control - hash));
                int adjustment = state;
                key += adjustment;
                keySeed = key;
                mode = mode & (control ^ 1291094367 ^ hash) ^ -1057412951 + control - hash;
                if (((int)flags & ~-(-~-~-~~-~((-1124824669 ^ control) + hash))) == 0) {
                    mode = -2091639401 - control ^ hash;
                }
            } else {
                key = keySeed;
            }
            // In this mode every token yields the same three-character string, and the stream is
            // never read.
            if (mode == 2091726185 + control + hash) {
                char[] fixedChars = new char[3];
                fixedChars[0] = (char)(-2091682135 - control - hash);
                fixedChars[1] = '0';
                fixedChars[2] = (char)(control ^ 1124824693 ^ hash);
                text = new string(fixedChars);
                return text;
            }
            // The stream offset of an entry depends on both the requested token and the derived
            // key.
            int position = token ^ -823097312 + control + hash ^ key;
            position ^= (739086743 ^ control) - hash;
            reader.BaseStream().Position = (long)position;
            byte[] entryKey;
            if (sharedKey != null) {
                entryKey = sharedKey;
            } else {
                short length;
                if (fixedKeyLength == -1) {
                    length = (short)(reader.ReadInt16() ^ control + 2091655865 + hash ^ position);
                } else {
                    length = fixedKeyLength;
                }
                if (length == 0) {
                    entryKey = null;
                } else {
                    entryKey = reader.ReadBytes(length);
                    // Byte i is unmasked with byte i mod 4 of keySeed, lowest byte first; for
                    // example, index 5 uses bits 8 to 15.
                    for (int i = 0; i != entryKey.Length; i++) {
                        entryKey[i] ^= (byte)(keySeed >> ((i & 3) << 3));
                    }
                }
            }
            // The header is unmasked with the entry's position and the key; one particular value
            // marks a redirect to another token.
            int header = reader.ReadInt32() ^ position ^ -~~-(-~-~~((1329167425 ^ control) - hash)) ^ key;
            if (header == (2091682223 + control ^ hash)) {
                byte[] redirect = reader.ReadBytes(4);
                token = (control ^ -1329167428) + hash ^ key;
                // The new token takes byte 1 as its highest byte, then bytes 3 and 0, with byte 2
                // lowest. Text reached this way is cached under the target token, so each request
                // for the original token repeats the hop.
                token = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -token;
                if (cache.TryGetValue(token, out text)) {
                    return text;
                }
                continue;
            }
            // Three header bits select ASCII storage, compression and skipping the cache; the
            // remaining bits give the stored byte count.
            bool isAscii = (header & (-1594290651 + control ^ hash)) != 0;
            bool isCompressed = (header & -1090063909 - control + hash) != 0;
            bool skipCache = (header & (control ^ 51082797) - hash) != 0;
            header &= 1325855194 - control + hash;
            byte[] keyBytes = entryKey;
            byte[] data = reader.ReadBytes(header);
            byte[] keyCopy = keyBytes;
            // Needs an entry key of at least three bytes: bytes 0 and 2 seed the generator, and
            // byte 1 is mixed into every output byte.
            byte keyByte = keyCopy[1];
            int dataLength = data.Length;
            byte previous = (byte)(11 + dataLength ^ 7 + keyByte);
            uint generator = (keyCopy[0] | (uint)keyCopy[2] << 8) + ((uint)previous << 3);
            ushort bits = 0;
            // A linear congruential generator yields 16 new bits every second byte, low half for
            // even indices and high half for odd ones. Each output byte also mixes in the previous
            // stored byte plus 3.
            for (int i = 0; i < dataLength; i++) {
                if ((i & 1) == 0) {
                    generator = generator * (uint)(control ^ 1124611536 ^ hash) + (uint)(1059950750 - control + hash);
                    bits = (ushort)(generator >> 16);
                }
                byte low = (byte)bits;
                bits >>= 8;
                byte current = data[i];
                data[i] = (byte)(keyByte ^ current ^ 3 + previous ^ low);
                previous = current;
            }
            byte[] decoded = data;
            // Runs when having a public key token agrees with mode equalling the constant. Token
            // byte i mod 8 is rotated left three bits before the XOR, so 0x81 becomes 0x0C.
            if (publicKeyToken != null != !(mode == control + -1055811925 - hash)) {
                for (int i = 0; i < header; i++) {
                    byte mask = publicKeyToken[7 & i];
                    mask = (byte)(mask << 3 | mask >> 5);
                    decoded[i] = (byte)(decoded[i] ^ mask);
                }
            }
            int check = mode - 12;
            byte[] plain;
            int plainLength;
            if (!isCompressed) {
                plain = decoded;
                plainLength = header;
            } else {
                // Compressed data begins with its unpacked length in four bytes: byte 1 highest,
                // then bytes 0 and 3, with byte 2 lowest. Unpacking starts after those four bytes.
                plainLength = decoded[2] | decoded[0] << 16 | decoded[3] << 8 | decoded[1] << 24;
                plain = new byte[plainLength];
                Decompress(decoded, 4, plain);
            }
            if (isAscii && check == 1059027541 - control + hash) {
                char[] asciiChars = new char[plainLength];
                for (int i = 0; i < plainLength; i++) {
                    asciiChars[i] = (char)plain[i];
                }
                text = new string(asciiChars);
            } else {
                text = System.Text.Encoding.Unicode.GetString(plain, 0, plain.Length);
            }
            check += control + -1057419612 - hash + (check & 3) << 5;
            // If the derived check does not match, the decoded text is replaced by a number
            // formatted from the header, token and check.
            if (check != 1059031669 - control + hash) {
                int diagnostic = header + token ^ (1125759141 ^ control) - hash ^ check & control + 2091683516 + hash;
                System.Text.StringBuilder formatBuilder = new System.Text.StringBuilder();
                int formatChar = -2091682135 - control - hash;
                formatBuilder.Append((char)(byte)formatChar);
                text = diagnostic.ToString(formatBuilder.ToString());
            }
            // The text is interned and cached unless the entry asks to skip caching or the caller
            // turned caching off.
            if (!skipCache & useCache) {
                text = string.Intern(text);
                cache[token] = text;
                // At a fixed cache size the stream is closed and the key material dropped; any
                // later miss repeats setup from the start.
                if (cache.Count == (-1124796702 ^ control) + hash) {
                    reader.Close();
                    reader = null;
                    sharedKey = null;
                    publicKeyToken = null;
                }
            }
            return text;
        }
    }
    /// <summary>
    /// If GetName throws, the name is built from FullName instead.
    /// </summary>
    private static System.Reflection.AssemblyName GetAssemblyName(System.Reflection.Assembly assembly) {
        try {
            return assembly.GetName();
        } catch {
            return new System.Reflection.AssemblyName(assembly.FullName);
        }
    }

    /// <summary>
    /// An empty token, as an unsigned assembly has, becomes null, so both cases are handled alike.
    /// </summary>
    private static byte[] GetPublicKeyToken(System.Reflection.AssemblyName name) {
        byte[] result = name.GetPublicKeyToken();
        if (result != null && result.Length == 0) {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Back-reference unpacker: a flag byte precedes each group of eight items, read bit 0 first. A
    /// set bit marks a two-byte back-reference, and a clear bit marks one literal byte.
    /// </summary>
    private static void Decompress(byte[] keys, int sourceOffset, byte[] destination) {
        int position = 0;
        int flags = 0;
        int flagMask = 128;
        int destinationLength = destination.Length;
        while (position < destinationLength) {
            if ((flagMask <<= 1) == 256) {
                flagMask = 1;
                flags = keys[sourceOffset++];
            }

            if ((flags & flagMask) != 0) {
                // The top six bits give a run of 3 to 66 bytes and the next ten give a distance of
                // up to 1023; for example, 0x0C 0x05 copies 6 bytes from 5 back.
                int count = (keys[sourceOffset] >> 2) + 3;
                int distance = ((keys[sourceOffset] << 8) | keys[sourceOffset + 1]) & 0x3ff;
                sourceOffset += 2;
                int sourcePosition = position - distance;
                // A reference that points before the start ends unpacking, leaving the rest of the
                // destination zeroed.
                if (sourcePosition < 0) {
                    return;
                }

                // Copying one byte at a time lets a run overlap its own output and repeat a short
                // pattern; the run is cut off at the destination's end.
                while ((--count >= 0) && (position < destinationLength)) {
                    destination[position++] = destination[sourcePosition++];
                }
            } else {
                destination[position++] = keys[sourceOffset++];
            }
        }
    }

    private sealed partial class ResourceStreamReader {
        private System.IO.Stream stream;
        private byte[] buffer;

        public ResourceStreamReader(System.IO.Stream stream) {
            this.stream = stream;
            buffer = new byte[4];
        }
    }
}
