/*
 * Declares the Win32 find-data record and the kernel32 directory enumeration calls the scanner
 * uses, plus two helpers for paths and reparse points. A caller opens an enumeration with
 * FindFirstFileW, steps through it with FindNextFile, and must release the handle with FindClose.
 * Each step fills one WIN32_FIND_DATAW record. LongPath prepares paths before they reach these
 * calls, and IsSymlinkTag decides which entries a scan should not follow.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AFIsEncrypted
{
    /// <summary>
    /// Field order and sizes follow the native record so the marshaller can fill it directly;
    /// cFileName holds up to 260 characters and cAlternateFileName up to 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WIN32_FIND_DATAW
    {
        public FileAttributes dwFileAttributes;
        internal System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
        internal System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
        internal System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
        public int nFileSizeHigh;
        public int nFileSizeLow;
        public int dwReserved0;
        public int dwReserved1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string cFileName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string cAlternateFileName;
    }

    public class FileUtils
    {
        private static string longPrefix = @"\\?\";
        private static string netPrefix = @"\\";

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "FindFirstFileW")]
        public static extern IntPtr FindFirstFileW(string lpFileName, out WIN32_FIND_DATAW lpFindFileData);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "FindNextFile", SetLastError = false)]
        public static extern bool FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATAW lpFindFileData);

        [DllImport("kernel32.dll", SetLastError = false, EntryPoint = "FindClose")]
        public static extern bool FindClose(IntPtr hFindFile);

        /// <summary>
        /// Paths that already start with two backslashes are returned as given, which covers both
        /// network paths and paths that already carry the long-path prefix, and so are relative
        /// paths, which Windows takes no prefix for. Any other path gets "\\?\" in front, so
        /// "c:\Docs\" becomes "\\?\c:\Docs\".
        /// </summary>
        public static string LongPath(string path)
        {
            if (path.StartsWith(netPrefix) || !Path.IsPathFullyQualified(path))
                return path;

            if (!path.StartsWith(longPrefix))
                return longPrefix + path;

            return path;
        }

        /// <summary>
        /// Tests the name-surrogate bit of a reparse tag, which Windows sets for tags such as
        /// symbolic links and mount points.
        /// </summary>
        public static bool IsReparseTagNameSurrogate(int tag)
        {
            return (tag & 0x20000000) != 0;
        }

        /// <summary>
        /// For a reparse point the find data carries the reparse tag in dwReserved0, so an entry
        /// counts here only when it is a reparse point and its tag is a name surrogate.
        /// </summary>
        public static bool IsSymlinkTag(WIN32_FIND_DATAW findData)
        {
            return (findData.dwFileAttributes & FileAttributes.ReparsePoint) != 0 && IsReparseTagNameSurrogate(findData.dwReserved0);
        }
    }
}
