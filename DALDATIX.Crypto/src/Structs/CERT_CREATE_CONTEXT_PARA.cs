/*
 * Native parameter block pairing a free callback with its argument pointer.
 */
namespace DALDATIX.Crypto.Structs
{
    public struct CERT_CREATE_CONTEXT_PARA
    {
        public uint cbSize;
        public PFN_CRYPT_FREE pfnFree;
        public nint pvFree;
    }
}
