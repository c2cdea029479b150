/*
 * Algorithm object identifier, marshalled as an ANSI string, plus its encoded parameters blob.
 */
namespace DALDATIX.Crypto.Structs
{
    using System.Runtime.InteropServices;

    public struct CRYPT_ALGORITHM_IDENTIFIER
    {
        [MarshalAs(UnmanagedType.LPStr)] public string pszObjId;
        public CRYPT_ATTR_BLOB Parameters;
    }
}
