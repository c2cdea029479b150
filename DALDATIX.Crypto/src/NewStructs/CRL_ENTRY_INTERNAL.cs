namespace DALDATIX.Crypto.NewStructs
{
    using Structs;

    /// <summary>
    /// Native CRL_ENTRY that CertFindCertificateInCRL points to for a revoked certificate.
    /// </summary>
    public struct CRL_ENTRY_INTERNAL
    {
        public CRYPTOAPI_BLOB SerialNumber;
        public FILETIME RevocationDate;
        public uint cExtension;
        public nint rgExtension;
    }
}
