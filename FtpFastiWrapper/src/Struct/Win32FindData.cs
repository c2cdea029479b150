/*
 * A managed copy of WIN32_FIND_DATA. The sequential Ansi layout keeps the field order and sizes
 * the same as the native struct, so the library can fill it in place.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Описание файла на сервере (WIN32_FIND_DATA), заполняется библиотекой в FTP_ListToWin
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Win32FindData
    {
        public FileAttributes DwFileAttributes;
        public FILETIME FtCreationTime;
        public FILETIME FtLastAccessTime;
        public FILETIME FtLastWriteTime;
        /// <summary>
        /// The file size is NFileSizeHigh * 2^32 + NFileSizeLow. For example, high 1 and low 5 give
        /// 4294967301 bytes.
        /// </summary>
        public UInt32 NFileSizeHigh;
        public UInt32 NFileSizeLow;
        public UInt32 DwReserved0;
        public UInt32 DwReserved1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String CFileName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public String CAlternateFileName;
    }
}
