/*
 * Signs or checks an XML document with the certificate of a named profile. The whole InnerXml is
 * hashed with the algorithm the certificate names, the digest goes into a SignedDocument, and the
 * rebuilt SignedInfo is signed or verified through TumarCryptoServiceProvider. Signing takes the
 * text encoding from the caller, while checking reads it from the document's declaration, so the
 * two digests match only when both agree.
 */
namespace DALDATIX.Crypto.TumarCrypto.Xml
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using CryptoServiceProviders;
    using Exceptions;
    using Factory;
    using Helper;

    /// <summary>
    /// Подпись и проверка XML документа отсоединённой подписью (SignedDocument): хэш документа в его кодировке
    /// вместе с объявлением XML, подпись SignedInfo ключом контейнера (профайла) через Tumar CSP.
    /// </summary>
    public class XmlSigned
    {
        public byte[] SignXml(XmlDocument document, string profileName, string password, Encoding encoding)
        {
            try
            {
                // Certificate and hash algorithm are disposed when the block ends, also on
                // failure.
                using (var certificate = new X509Certificate3(profileName))
                using (var hashAlgorithm = HashAlgorithmFactory.Create((int)certificate.HashId))
                {
                    var signedDocument = new SignedDocument
                    {
                        SignatureMethod = hashAlgorithm.SignatureAlgorithm,
                        DigestMethod = hashAlgorithm.DigestAlgorithm,
                        DigestValue = hashAlgorithm.ComputeHash(encoding.GetBytes(document.InnerXml)),
                        CertificateData = certificate.CertificateData
                    };
                    // SignatureValue is set last because it is not part of SignedInfo and must
                    // stay out of the signed bytes.
                    signedDocument.SignatureValue = new TumarCryptoServiceProvider(hashAlgorithm)
                        .ComputeSignature(signedDocument.SignedInfoData, profileName, password);
                    return signedDocument.GetBytes();
                }
            }
            catch (Exception ex)
            {
                // Every exception from certificate loading, hashing or signing reaches the caller
                // as XmlSignedException, with the original kept as the inner exception.
                throw new XmlSignedException("Ошибка подписи XML документа:\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Подпись, не относящаяся к документу, сообщается XmlSignedDataNotFoundException; ошибка криптопровайдера - XmlSignedException.
        /// </summary>
        public void VerifyXml(XmlDocument document, byte[] signature)
        {
            var signedDocument = new SignedDocument();
            using (var stream = new MemoryStream(signature))
            {
                // Parsing runs outside the try, so its XmlSignedDataNotFoundException and Base64
                // FormatException reach the caller unwrapped.
                signedDocument.Parse(stream, null);
            }

            bool isValid;
            try
            {
                using (var certificate = new X509Certificate3(signedDocument.CertificateData))
                using (var hashAlgorithm = HashAlgorithmFactory.Create((int)certificate.HashId))
                {
                    var digest = hashAlgorithm.ComputeHash(GetEncoding(document).GetBytes(document.InnerXml));
                    // The digest is compared first; when it differs, && skips the provider call.
                    isValid = digest.SequenceEqual(signedDocument.DigestValue)
                        && new TumarCryptoServiceProvider(hashAlgorithm).VerifySignature(
                            signedDocument.SignedInfoData, signedDocument.CertificateData, signedDocument.SignatureValue);
                }
            }
            catch (Exception ex)
            {
                throw new XmlSignedException("Ошибка проверки подписи XML документа:\n" + ex.Message, ex);
            }

            // A mismatch is thrown after the try, so it is not wrapped into XmlSignedException.
            if (!isValid)
                throw new XmlSignedDataNotFoundException("Подпись не соответствует документу");
        }

        private static Encoding GetEncoding(XmlDocument document)
        {
            // Only a declaration that is the document's first node counts. Without one, or without
            // an encoding attribute, UTF-8 is used; an unknown encoding name throws inside
            // VerifyXml's try.
            var declaration = document.FirstChild as XmlDeclaration;
            return declaration == null || string.IsNullOrEmpty(declaration.Encoding)
                ? Encoding.UTF8
                : Encoding.GetEncoding(declaration.Encoding);
        }
    }
}
