using System;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Подписант в том виде, в каком его отдает библиотека: двоичные поля - указатель и размер
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct UnmanagedUserSignInfo
    {
        public Int32 Version;
        public String UserDN;
        public String Issuer;
        public IntPtr SerialData;
        public Int32 SerialSize;
        public String HashAlgOID;
        public IntPtr HashData;
        public Int32 HashSize;
        public String SignAlgOID;
        public IntPtr SignData;
        public Int32 SignSize;
        /// <summary>
        /// FILETIME
        /// </summary>
        public UInt64 SignTime;
        public IntPtr AtrrData;
        public Int32 AtrrSize;
        public IntPtr OKeyData;
        public Int32 OKeySize;
    }
}
