/*
 * Wraps the kernel32 calls that create, open, map, unmap and close a named file mapping. Each
 * import sets SetLastError, so the Win32 error code can be read after a failure. Two wrappers
 * adapt the managed signatures: one turns a zero file handle into INVALID_HANDLE_VALUE, and the
 * other widens the byte count to a pointer-sized value.
 */
using System;
using System.Runtime.InteropServices;

namespace ValriTec
{
    /// <summary>
    /// The kernel32 file-mapping calls of SharedMemoryChannel.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// CreateFileMapping still returns a valid handle when a mapping of that name already
        /// exists, and the last error is then set to this code, which tells the creator apart from
        /// a later opener.
        /// </summary>
        internal const int ERROR_ALREADY_EXISTS = 183;

        internal enum FAF : uint
        {
            /// <summary>
            /// Read/write page protection for flProtect, and the only value this enum defines.
            /// </summary>
            PAGE_READWRITE = 0x04,
        }

        [DllImport("kernel32", EntryPoint = "CreateFileMapping", SetLastError = true)]
        static extern IntPtr CreateFileMappingNative(IntPtr hFile, IntPtr lpAttributes, UInt32 flProtect, UInt32 dwMaximumSizeHigh, UInt32 dwMaximumSizeLow, string lpName);

        // hFile 0 means "no file": a mapping backed by the paging file takes INVALID_HANDLE_VALUE
        internal static IntPtr CreateFileMapping(int hFile, IntPtr lpAttributes, UInt32 flProtect, UInt32 dwMaximumSizeHigh, UInt32 dwMaximumSizeLow, string lpName)
        {
            // Any nonzero hFile is passed through unchanged as a handle value.
            return CreateFileMappingNative(hFile == 0 ? new IntPtr(-1) : new IntPtr(hFile), lpAttributes, flProtect, dwMaximumSizeHigh, dwMaximumSizeLow, lpName);
        }

        [DllImport("kernel32", SetLastError = true)]
        internal static extern IntPtr OpenFileMapping(UInt32 dwDesiredAccess, bool bInheritHandle, string lpName);

        [DllImport("kernel32", EntryPoint = "MapViewOfFile", SetLastError = true)]
        static extern IntPtr MapViewOfFileNative(IntPtr hFileMappingObject, UInt32 dwDesiredAccess, UInt32 dwFileOffsetHigh, UInt32 dwFileOffsetLow, UIntPtr dwNumberOfBytesToMap);

        internal static IntPtr MapViewOfFile(IntPtr hFileMappingObject, UInt32 dwDesiredAccess, UInt32 dwFileOffsetHigh, UInt32 dwFileOffsetLow, UInt32 dwNumberOfBytesToMap)
        {
            // The native byte count is SIZE_T, so it is widened to UIntPtr; a count of 0 maps the
            // rest of the mapping from the offset.
            return MapViewOfFileNative(hFileMappingObject, dwDesiredAccess, dwFileOffsetHigh, dwFileOffsetLow, new UIntPtr(dwNumberOfBytesToMap));
        }

        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr hObject);

        internal static int GetLastError()
        {
            // Reads the error the runtime saved after the last SetLastError import, which a direct
            // GetLastError call could find overwritten.
            return Marshal.GetLastWin32Error();
        }
    }
}
