namespace DALDATIX.Crypto.Structs
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Cdecl is declared explicitly; returning false from the callback stops the enumeration.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool PFN_CRYPT_ENUM_OID_INFO(ref CRYPT_OID_INFO pInfo, nint pvArg);
}
