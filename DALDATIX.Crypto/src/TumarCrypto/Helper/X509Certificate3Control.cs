/*
 * Groups certificate checks: expiry against the local clock, and revocation through an optional
 * OCSP service or CRL service. UseOcspService and UseCrlService report which service is
 * configured. Call GetOcspStatus or GetCrlStatus only when the matching property is true, because
 * they call the service with no null check.
 */
namespace DALDATIX.Crypto.TumarCrypto.Helper {
    using System;
    using Crl;
    using Enums;
    using Services;

    public class X509Certificate3Control {
        private readonly OcspService _ocspService;
        private readonly X509Crl _crlService;

        public X509Certificate3Control(OcspService ocspService, X509Crl crlService) {
            _ocspService = ocspService;
            _crlService = crlService;
        }

        /// <summary>
        /// Uses the local time; a moment exactly equal to NotAfter does not count as expired.
        /// NotBefore is not checked.
        /// </summary>
        public bool HasExpiredPeriod(X509Certificate3 certificate) {
            return DateTime.Now.CompareTo(certificate.NotAfter) > 0;
        }

        public bool UseOcspService {
            get { return _ocspService != null; }
        }

        public bool UseCrlService {
            get { return _crlService != null; }
        }

        public OcspStatus GetOcspStatus(X509Certificate3 certificate) {
            return _ocspService.GetCertifiacteStatus(certificate.CertificateData);
        }

        /// <summary>
        /// Maps the CRL service's boolean onto CrlStatus.
        /// </summary>
        public CrlStatus GetCrlStatus(X509Certificate3 certificate) {
            var result = _crlService.IsRevoked(certificate.CertificateData);
            if (!result) {
                return CrlStatus.NotRevoked;
            }
            return CrlStatus.Revoked;
        }
    }
}
