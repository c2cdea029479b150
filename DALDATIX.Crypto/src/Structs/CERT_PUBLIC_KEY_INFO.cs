/*
 * Pairs a public key's algorithm identifier with its raw key bits.
 */
namespace DALDATIX.Crypto.Structs
{
    public struct CERT_PUBLIC_KEY_INFO
    {
        public CRYPT_ALGORITHM_IDENTIFIER Algorithm;
        public CRYPT_BIT_BLOB PublicKey;
    }
}
