namespace DALDATIX.Crypto.Structs
{
    /// <summary>
    /// Native CRYPTOAPI_BLOB: cbData bytes at pbData.
    /// </summary>
    public struct CRYPTOAPI_BLOB
    {
        public uint cbData;
        public nint pbData;
    }
}
