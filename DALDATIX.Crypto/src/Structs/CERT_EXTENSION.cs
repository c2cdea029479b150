/*
 * Mirrors a native certificate extension: an ANSI object identifier, an integer critical flag and
 * an encoded value blob.
 */
namespace DALDATIX.Crypto.Structs
{
    using System.Runtime.InteropServices;

    public struct CERT_EXTENSION
    {
        [MarshalAs(UnmanagedType.LPStr)] public string pszObjId;
        public int fCritical;
        public CRYPT_ATTR_BLOB Value;
    }
}
