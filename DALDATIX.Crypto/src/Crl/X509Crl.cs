/*
 * Loads a certificate revocation list, either from a PEM-style text file or from raw bytes, and
 * keeps it as a native CRL context created through CryptoHelper. Each public IsRevoked overload
 * turns its input into an X509Certificate3 and passes that object's handle to the private
 * handle-based check. The certificate object is disposed right after the lookup. The CRL handle
 * lives as long as this object and is freed only by Dispose.
 */
using System;
using System.IO;
using DALDATIX.Crypto.NewStructs;
using DALDATIX.Crypto.TumarCrypto.Helper;

namespace DALDATIX.Crypto.Crl
{
    public class X509Crl : IDisposable
    {
        readonly byte[] _crlData;
        IntPtr _crlHandle;

        public X509Crl(string crlPath)
        {
            // A missing file raises a plain Exception before any reading starts.
            if (!File.Exists(crlPath))
                throw new Exception("По указаному пути Crl файла не существует");

            using (var fs = new FileStream(crlPath, FileMode.Open, FileAccess.Read))
            {
                using (var reader = new StreamReader(fs))
                {
                    // Only the PEM marker lines are removed; the line breaks left behind are
                    // accepted because Convert.FromBase64String skips whitespace.
                    var crlText = reader.ReadToEnd().Replace("-----BEGIN X509 CRL-----", string.Empty)
                        .Replace("-----END X509 CRL-----", string.Empty);

                    _crlData = Convert.FromBase64String(crlText);
                }
            }
            CreateCrlHandle();
        }

        public X509Crl(byte[] crlData)
        {
            // The array is kept as passed in, and its contents are parsed by CreateCrlHandle at
            // once.
            _crlData = crlData;
            CreateCrlHandle();
        }

        /// <summary>
        /// Проверяет сертификат на нахождения в списке отзыва
        /// </summary>
        /// <param name="profileName">Название профиля сертификата</param>
        /// <returns></returns>
        public bool IsRevoked(string profileName)
        {
            using (var cert = new X509Certificate3(profileName))
            {
                return IsRevoked(cert.CertificateHandle);
            }
        }

        /// <summary>
        /// Проверяет сертификат на нахождения в списке отзыва
        /// </summary>
        /// <param name="certData">массив байтов, содержающий сертификат</param>
        /// <returns></returns>
        public bool IsRevoked(byte[] certData)
        {
            using (var cert = new X509Certificate3(certData))
            {
                return IsRevoked(cert.CertificateHandle);
            }
        }

        /// <summary>
        /// Проверяет сертификат на нахождения в списке отзыва
        /// </summary>
        /// <param name="base64Cert">Строка, содержащая certificate, закодированный в base64</param>
        /// <param name="isHasHeader">содержит ли строка заголовок сертификата</param>
        /// <returns></returns>
        public bool IsRevoked(string base64Cert, bool isHasHeader)
        {
            // With isHasHeader false the string must already be bare base64, or FromBase64String
            // throws a FormatException.
            var certString = isHasHeader
                ? base64Cert.Replace("-----BEGIN CERTIFICATE-----", string.Empty)
                    .Replace("-----END CERTIFICATE-----", string.Empty)
                : base64Cert;

            var certData = Convert.FromBase64String(certString);
            return IsRevoked(certData);
        }

        bool IsRevoked(IntPtr certHandle)
        {
            CRL_ENTRY_INTERNAL crlEntry;
            // Only whether a matching entry was found matters here; the marshalled entry itself is
            // discarded.
            return CryptoHelper.FindCertificateInCrl(_crlHandle, certHandle, out crlEntry);
        }

        void CreateCrlHandle()
        {
            // At construction the handle is still zero, so this does nothing; on a later call it
            // frees the old context before replacing it.
            DestroyCrlHandle();
            _crlHandle = CryptoHelper.CreateCrl(_crlData);
        }

        void DestroyCrlHandle()
        {
            // Resetting to zero after release lets Dispose run more than once without freeing the
            // context twice.
            if (_crlHandle != IntPtr.Zero)
            {
                CryptoHelper.ReleaseCrl(_crlHandle);
                _crlHandle = IntPtr.Zero;
            }
        }

        public void Dispose()
        {
            DestroyCrlHandle();
        }
    }
}
