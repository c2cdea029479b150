/*
 * Managed callback type invoked with one unmanaged pointer to release.
 */
namespace DALDATIX.Crypto.Structs
{
    public delegate void PFN_CRYPT_FREE(nint pv);
}
