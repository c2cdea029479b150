namespace DALDATIX.Crypto.Structs
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// StdCall is declared explicitly; returning false from the callback stops the enumeration.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate bool PFN_CRYPT_ENUM_OID_INFO(ref CRYPT_OID_INFO pInfo, nint pvArg);
}
