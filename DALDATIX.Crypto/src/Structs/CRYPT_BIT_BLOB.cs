/*
 * Byte blob whose last byte may hold cUnusedBits padding bits.
 */
namespace DALDATIX.Crypto.Structs
{
    public struct CRYPT_BIT_BLOB
    {
        public uint cbData;
        public nint pbData;
        public uint cUnusedBits;
    }
}
