using System.IO;

/// <summary>
/// What the compiler needs around StringTable: its other call names, its flags and the reader of
/// its resource. The encrypted resource is not in the repository, so a hidden string cannot be
/// read: the first call fails on the missing resource stream.
/// </summary>
internal static partial class StringTable {
    internal static string Get(int token) => GetString(token);

    internal static string aqn(int token) => GetString(token);

    private sealed partial class ResourceStreamReader {
        public short ReadInt16() {
            Fill(2);
            return (short)(buffer[0] | buffer[1] << 8);
        }

        public int ReadInt32() {
            Fill(4);
            return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
        }

        public byte[] ReadBytes(int count) {
            var bytes = new byte[count];
            int read = 0;
            while (read < count) {
                int n = stream.Read(bytes, read, count - read);
                if (n <= 0) {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return bytes;
        }

        public Stream BaseStream() => stream;

        public void Close() => stream.Close();

        private void Fill(int count) {
            for (int i = 0; i < count; i++) {
                int b = stream.ReadByte();
                if (b < 0) {
                    throw new EndOfStreamException();
                }
                buffer[i] = (byte)b;
            }
        }
    }
}

[System.Flags]
internal enum StringTableFlags {
    None = 0,
    Initialized = 1,
}

internal static class AssemblyIntegrity {
    /// <summary>A token of the executing assembly's identity (its module version id).</summary>
    internal static long ComputeIntegrityToken() {
        byte[] id = typeof(AssemblyIntegrity).Module.ModuleVersionId.ToByteArray();
        return System.BitConverter.ToInt64(id, 0) ^ System.BitConverter.ToInt64(id, 8);
    }
}
