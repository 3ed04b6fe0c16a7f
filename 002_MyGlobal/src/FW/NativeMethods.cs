/*
 * Wraps the kernel32 volume-information call so that a missing native library gives false with
 * zeroed outputs instead of an exception.
 */
using System.Runtime.InteropServices;
using System.Text;
using MyGlobal.FW.MyEnum;

namespace MyGlobal.FW
{
    public static class NativeMethods
    {
        /// <summary>
        /// The Win32 call that reads a volume's serial number. Where kernel32 is not there (Linux),
        /// it returns false and the caller takes its own fallback.
        /// </summary>
        public static bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out FileSystemFeature fileSystemFlags,
            StringBuilder fileSystemNameBuffer, int nFileSystemNameSize)
        {
            // Only a missing DLL or entry point is caught, and a false returned by the native call
            // itself passes through unchanged.
            try
            {
                return GetVolumeInformationW(rootPathName, volumeNameBuffer, volumeNameSize, out volumeSerialNumber,
                    out maximumComponentLength, out fileSystemFlags, fileSystemNameBuffer, nFileSystemNameSize);
            }
            catch (System.Exception ex) when (ex is System.DllNotFoundException || ex is System.EntryPointNotFoundException)
            {
                // Out parameters must be assigned before the method returns, so the fallback sets
                // all three to zero and leaves the string buffers as they were given.
                volumeSerialNumber = 0;
                maximumComponentLength = 0;
                fileSystemFlags = 0;
                return false;
            }
        }

        /// <summary>
        /// SetLastError keeps the Win32 error code for Marshal.GetLastWin32Error after a false
        /// return, and CharSet.Unicode passes strings as UTF-16.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetVolumeInformationW(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out FileSystemFeature fileSystemFlags,
            StringBuilder fileSystemNameBuffer, int nFileSystemNameSize);
    }
}
