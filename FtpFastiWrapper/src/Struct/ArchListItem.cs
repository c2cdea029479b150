using System;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Файл или директория архива (или папки, готовящейся к упаковке)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ArchListItem
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String FileName;

        /// <summary>
        /// Значение ArchiveFileType
        /// </summary>
        public Int32 FileType;

        public UInt64 UnpackedFileSize;
    }
}
