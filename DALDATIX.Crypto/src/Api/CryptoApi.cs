/*
 * Declares the native CryptoAPI entry points used for provider, key, hash, signature, certificate
 * and CRL work. The methods only marshal arguments, so any handle or context they return belongs
 * to the caller and must be released with the matching CryptRelease, CryptDestroy or CertFree
 * function. Every import sets SetLastError, so after a false or zero result the native error code
 * can be read with Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DALDATIX.Crypto.Api
{
    /// <summary>
    /// Объявления функций CryptoAPI (advapi32, crypt32), через которые CryptoHelper работает с криптопровайдером Tumar CSP.
    /// </summary>
    internal static class CryptoApi
    {
        private const string Advapi32 = "advapi32.dll";
        private const string Crypt32 = "crypt32.dll";

        /// <summary>
        /// Called with an increasing dwIndex until it returns false. pcbTypeName holds the buffer
        /// size in bytes on entry and the written size on return.
        /// </summary>
        [DllImport(Advapi32, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool CryptEnumProviderTypes(uint dwIndex, uint pdwReserved, uint dwFlags, out int pdwProvType, StringBuilder szTypeName, ref uint pcbTypeName);

        /// <summary>
        /// With CharSet.Auto the Unicode variant is bound on Windows, so container and provider
        /// names are passed as UTF-16.
        /// </summary>
        [DllImport(Advapi32, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool CryptAcquireContext(out IntPtr phProv, string pszContainer, string pszProvider, int dwProvType, uint dwFlags);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptReleaseContext(IntPtr hProv, uint dwFlags);

        /// <summary>
        /// The IntPtr overload reads binary parameters into memory the caller allocates, and the
        /// StringBuilder overload below reads ANSI text. In both, pdwDataLen is the buffer size on
        /// entry and the data length on return.
        /// </summary>
        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptGetProvParam(IntPtr hProv, uint dwParam, IntPtr pbData, ref int pdwDataLen, uint dwFlags);

        [DllImport(Advapi32, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool CryptGetProvParam(IntPtr hProv, uint dwParam, StringBuilder pbData, ref int pdwDataLen, uint dwFlags);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptSetProvParam(IntPtr hProv, uint dwParam, byte[] pbData, uint dwFlags);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptGetUserKey(IntPtr hProv, uint dwKeySpec, ref IntPtr phUserKey);

        /// <summary>
        /// As with the other byte[] output buffers here, passing null for pbData returns only the
        /// required length in pdwDataLen, so the caller can size the array and call again.
        /// </summary>
        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptExportKey(IntPtr hKey, nint hExpKey, uint dwBlobType, uint dwFlags, byte[] pbData, ref int pdwDataLen);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptDestroyKey(IntPtr hKey);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptGetKeyParam(IntPtr hKey, uint dwParam, byte[] pbData, ref int pdwDataLen, uint dwFlags);

        [DllImport(Advapi32, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool CryptSignHash(IntPtr hHash, uint dwKeySpec, string sDescription, uint dwFlags, byte[] pbSignature, ref int pdwSigLen);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptVerifySignature(IntPtr hHash, byte[] pbSignature, int dwSigLen, IntPtr hPubKey, IntPtr sDescription, uint dwFlags);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptCreateHash(IntPtr hProv, int algid, nint hKey, uint dwFlags, out IntPtr phHash);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptHashData(IntPtr hHash, byte[] pbData, int dwDataLen, uint dwFlags);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptGetHashParam(IntPtr hHash, uint dwParam, byte[] pbData, ref int pdwDataLen, uint dwFlags);

        [DllImport(Advapi32, SetLastError = true)]
        public static extern bool CryptDestroyHash(IntPtr hHash);

        /// <summary>
        /// Returns a CERT_CONTEXT pointer, or zero on failure; a non-zero context must be freed
        /// with CertFreeCertificateContext.
        /// </summary>
        [DllImport(Crypt32, SetLastError = true)]
        public static extern IntPtr CertCreateCertificateContext(uint dwCertEncodingType, byte[] pbCertEncoded, int cbCertEncoded);

        [DllImport(Crypt32, SetLastError = true)]
        public static extern bool CertFreeCertificateContext(IntPtr pCertContext);

        [DllImport(Crypt32, SetLastError = true)]
        public static extern bool CryptImportPublicKeyInfo(IntPtr hCryptProv, uint dwCertEncodingType, byte[] pInfo, out IntPtr phKey);

        /// <summary>
        /// Строка OID принадлежит CryptoAPI и не освобождается, поэтому читается из указателя.
        /// </summary>
        public static string CertAlgIdToOID(int dwAlgId)
        {
            // A zero pointer, which is returned for an unknown algorithm id, becomes null.
            return Marshal.PtrToStringAnsi(CertAlgIdToOIDPtr(dwAlgId));
        }

        [DllImport(Crypt32, EntryPoint = "CertAlgIdToOID", SetLastError = true)]
        private static extern IntPtr CertAlgIdToOIDPtr(int dwAlgId);

        /// <summary>
        /// Returns zero when the OID is not known.
        /// </summary>
        [DllImport(Crypt32, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int CertOIDToAlgId(string pszObjId);

        /// <summary>
        /// The returned CRYPT_OID_INFO pointer belongs to CryptoAPI and is zero when nothing
        /// matches.
        /// </summary>
        [DllImport(Crypt32, SetLastError = true)]
        public static extern IntPtr CryptFindOIDInfo(uint dwKeyType, IntPtr pvKey, uint dwGroupId);

        [DllImport(Crypt32, SetLastError = true)]
        public static extern IntPtr CertCreateCRLContext(uint dwCertEncodingType, byte[] pbCrlEncoded, int cbCrlEncoded);

        [DllImport(Crypt32, SetLastError = true)]
        public static extern bool CertFreeCRLContext(IntPtr pCrlContext);

        /// <summary>
        /// On success ppCrlEntry points at the certificate's CRL entry, or is zero when the
        /// certificate is not listed in the CRL.
        /// </summary>
        [DllImport(Crypt32, SetLastError = true)]
        public static extern bool CertFindCertificateInCRL(IntPtr pCert, IntPtr pCrlContext, uint dwFlags, IntPtr pvReserved, ref IntPtr ppCrlEntry);
    }
}
