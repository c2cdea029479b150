/*
 * Managed copy of the CryptoAPI OID information record, filled by Marshal.PtrToStructure from the
 * pointer CryptFindOIDInfo returns. The Unicode charset makes pwszName marshal as a wide string,
 * while pszOID is forced to an ANSI pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DALDATIX.Crypto.Structs
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CRYPT_OID_INFO
    {
        public uint cbSize;

        [MarshalAs(UnmanagedType.LPStr)]
        public String pszOID;
        public String pwszName;
        public uint dwGroupId;
        public uint Algid;
        public CRYPTOAPI_BLOB ExtraInfo;

        public CRYPT_OID_INFO(int size)
        {
            cbSize = (uint)size;
            pszOID = null;
            pwszName = null;
            dwGroupId = 0;
            Algid = 0;
            ExtraInfo = new CRYPTOAPI_BLOB();
        }
    }
}
