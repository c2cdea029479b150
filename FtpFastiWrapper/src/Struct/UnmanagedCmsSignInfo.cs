using System;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Сообщение CMS в том виде, в каком его отдает CMSSignedInfo
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct UnmanagedCmsSignInfo
    {
        public Int32 Version;
        public String ContentType;
        public IntPtr ContentPointer;
        public Int32 ContentSize;
        public Int32 SignersCount;
        public IntPtr SignersPointer;
    }
}
