namespace DALDATIX.Crypto.Structs
{
    /// <summary>
    /// Native CERT_CONTEXT, read from the handle CertCreateCertificateContext returns.
    /// </summary>
    public struct CERT_CONTEXT
    {
        public uint dwCertEncodingType;
        public nint pbCertEncoded;
        public uint cbCertEncoded;
        public nint pCertInfo;
        public nint hCertStore;
    }
}
