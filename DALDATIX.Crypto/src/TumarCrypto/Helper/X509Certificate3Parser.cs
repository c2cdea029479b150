/*
 * Parses the bytes as a signed document and wraps its embedded certificate bytes with the
 * bytes-only constructor, so the result holds no provider context.
 */
namespace DALDATIX.Crypto.TumarCrypto.Helper {
    using System.IO;
    using Xml;

    public static class X509Certificate3Parser {
        public static X509Certificate3 Parse(byte[] signature) {
            using (var stream = new MemoryStream(signature)) {
                var signedDocument = new SignedDocument();
                signedDocument.Parse(stream, null);
                return new X509Certificate3(signedDocument.CertificateData);
            }
        }
    }
}
