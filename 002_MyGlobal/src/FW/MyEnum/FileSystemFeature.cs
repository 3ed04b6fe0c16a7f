/*
 * Bit flags for a volume's file-system features, combined in one uint as the Win32 volume call
 * reports them.
 */
using System;

namespace MyGlobal.FW.MyEnum
{
    /// <summary>The file-system flags that GetVolumeInformation returns.</summary>
    [Flags]
    public enum FileSystemFeature : uint
    {
        CaseSensitiveSearch = 1,
        CasePreservedNames = 2,
        UnicodeOnDisk = 4,
        PersistentACLS = 8,
        FileCompression = 0x10,
        VolumeQuotas = 0x20,
        SupportsSparseFiles = 0x40,
        SupportsReparsePoints = 0x80,
        /// <summary>
        /// The values skip the bits from 0x100 to 0x4000; test a single flag by masking, e.g.
        /// (flags &amp; VolumeIsCompressed) != 0.
        /// </summary>
        VolumeIsCompressed = 0x8000,
        SupportsObjectIDs = 0x10000,
        SupportsEncryption = 0x20000,
        ReadOnlyVolume = 0x80000,
    }
}
