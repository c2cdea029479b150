/*
 * Checks X509Certificate3Parser.Parse on a minimal XML-DSig Signature built from one template. The
 * template is parsed once with a KeyInfo/X509Data certificate and once with that slot left empty.
 */
using System.Text;
using DALDATIX.Crypto.Exceptions;
using DALDATIX.Crypto.TumarCrypto.Helper;
using Xunit;

// VistaCryptoService.Verify takes the signer's certificate from the signature itself (X509Certificate3Parser);
// a signature without one is a wrong signature (XmlSignedDataNotFoundException).
public class SignatureParserTests
{
    /// <summary>
    /// string.Format fills the {0} slot with a KeyInfo element or with nothing. The tests assert
    /// only on the certificate, not on the digest or signature values.
    /// </summary>
    const string Signature = "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo>" +
        "<SignatureMethod Algorithm=\"http://www.w3.org/2001/04/xmldsig-more#gost34310-gost34311\" /><Reference URI=\"\">" +
        "<DigestMethod Algorithm=\"http://www.w3.org/2001/04/xmldsig-more#gost34311\" /><DigestValue>AQI=</DigestValue></Reference>" +
        "</SignedInfo><SignatureValue>AwQ=</SignatureValue>{0}</Signature>";

    [Fact]
    public void CertificateIsTakenFromSignature()
    {
        var xml = string.Format(Signature, "<KeyInfo><X509Data><X509Certificate>BQYH</X509Certificate></X509Data></KeyInfo>");
        // CertificateData must equal the base64-decoded X509Certificate text, byte for byte. The
        // parsed result is disposable, hence the using.
        using (var certificate = X509Certificate3Parser.Parse(Encoding.UTF8.GetBytes(xml)))
            Assert.Equal(new byte[] { 5, 6, 7 }, certificate.CertificateData);
        // With the slot empty there is no KeyInfo element, and Parse must throw
        // XmlSignedDataNotFoundException.
        Assert.Throws<XmlSignedDataNotFoundException>(() => X509Certificate3Parser.Parse(Encoding.UTF8.GetBytes(string.Format(Signature, ""))));
    }
}
