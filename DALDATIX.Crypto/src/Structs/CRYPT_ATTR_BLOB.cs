/*
 * Length-prefixed byte blob: cbData bytes at unmanaged address pbData.
 */
namespace DALDATIX.Crypto.Structs
{
    public struct CRYPT_ATTR_BLOB
    {
        public uint cbData;
        public nint pbData;
    }
}
