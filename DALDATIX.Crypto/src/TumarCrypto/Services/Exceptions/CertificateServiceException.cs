/*
 * Exception for certificate service errors, with the usual constructors for no message, a message,
 * or a message plus its cause.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services.Exceptions {
    using System;

    public class CertificateServiceException : Exception {
        public CertificateServiceException() {
        }

        public CertificateServiceException(string message) : base(message) {
        }

        public CertificateServiceException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
