/*
 * Managed mirror of the native certificate body, read from the memory a certificate context points
 * at.
 */
namespace DALDATIX.Crypto.Structs
{
    /// <summary>
    /// Native CERT_INFO that CERT_CONTEXT.pCertInfo points to; fields in native order.
    /// </summary>
    public struct CERT_INFO
    {
        /// <summary>
        /// Zero-based: 0 means X.509 v1 and 2 means v3.
        /// </summary>
        public uint dwVersion;
        public CRYPTOAPI_BLOB SerialNumber;
        public CRYPT_ALGORITHM_IDENTIFIER SignatureAlgorithm;
        public CRYPTOAPI_BLOB Issuer;
        public FILETIME NotBefore;
        public FILETIME NotAfter;
        public CRYPTOAPI_BLOB Subject;
        public CERT_PUBLIC_KEY_INFO SubjectPublicKeyInfo;
        public CRYPT_BIT_BLOB IssuerUniqueId;
        public CRYPT_BIT_BLOB SubjectUniqueId;
        public uint cExtension;
        /// <summary>
        /// Points at an array of cExtension native CERT_EXTENSION entries, which are not marshaled
        /// with the struct.
        /// </summary>
        public nint rgExtension;
    }
}
