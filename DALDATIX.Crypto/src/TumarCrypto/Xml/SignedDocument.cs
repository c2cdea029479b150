/*
 * Models an xmldsig Signature element kept apart from the signed document and converts it in both
 * directions. Parse reads the algorithms, digest, signature and certificate from signature XML,
 * and GetBytes writes them back as UTF-8. SignedInfoData rebuilds SignedInfo from the current
 * properties, so signer and verifier hash the same bytes as long as both go through this class.
 */
namespace DALDATIX.Crypto.TumarCrypto.Xml
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using Exceptions;

    /// <summary>
    /// Отсоединённая подпись XML документа: элемент Signature (xmldsig) с SignedInfo (алгоритмы и хэш документа),
    /// SignatureValue (подпись SignedInfo) и сертификатом подписавшего.
    /// </summary>
    public class SignedDocument
    {
        private const string XmlDsigNamespace = "http://www.w3.org/2000/09/xmldsig#";

        public string SignatureMethod { get; set; }

        public string DigestMethod { get; set; }

        public byte[] DigestValue { get; set; }

        public byte[] SignatureValue { get; set; }

        public byte[] CertificateData { get; set; }

        /// <summary>
        /// Данные, которые подписываются: SignedInfo, собранный из полей, поэтому при подписи и проверке байты совпадают.
        /// </summary>
        public byte[] SignedInfoData
        {
            // Needs SignatureMethod, DigestMethod and DigestValue to be set. SignatureValue and
            // CertificateData play no part, so the signature can be computed before SignatureValue
            // is assigned.
            get { return Encoding.UTF8.GetBytes(CreateSignedInfo(new XmlDocument()).OuterXml); }
        }

        public void Parse(Stream stream, XmlResolver resolver)
        {
            var document = new XmlDocument();
            // The given resolver handles any external resources met while loading.
            document.XmlResolver = resolver;
            try
            {
                document.Load(stream);
            }
            catch (XmlException ex)
            {
                // Only malformed XML is wrapped here; missing elements fail in GetValue, and
                // Base64 errors below escape as FormatException.
                throw new XmlSignedDataNotFoundException("Подпись не является XML документом: " + ex.Message);
            }
            var namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("ds", XmlDsigNamespace);

            // Each path is looked up under the root /ds:Signature, so the root must be a Signature
            // element in the xmldsig namespace.
            SignatureMethod = GetValue(document, namespaces, "ds:SignedInfo/ds:SignatureMethod/@Algorithm");
            DigestMethod = GetValue(document, namespaces, "ds:SignedInfo/ds:Reference/ds:DigestMethod/@Algorithm");
            DigestValue = Convert.FromBase64String(GetValue(document, namespaces, "ds:SignedInfo/ds:Reference/ds:DigestValue"));
            SignatureValue = Convert.FromBase64String(GetValue(document, namespaces, "ds:SignatureValue"));
            CertificateData = Convert.FromBase64String(GetValue(document, namespaces, "ds:KeyInfo/ds:X509Data/ds:X509Certificate"));
        }

        public byte[] GetBytes()
        {
            var document = new XmlDocument();
            // No XML declaration is added, so the output starts at the Signature element.
            var signature = document.CreateElement("Signature", XmlDsigNamespace);
            document.AppendChild(signature);
            signature.AppendChild(CreateSignedInfo(document));
            // The element order Signature, SignedInfo, SignatureValue,
            // KeyInfo/X509Data/X509Certificate matches the paths that Parse reads.
            AppendElement(signature, "SignatureValue").InnerText = Convert.ToBase64String(SignatureValue);
            var x509Data = AppendElement(AppendElement(signature, "KeyInfo"), "X509Data");
            AppendElement(x509Data, "X509Certificate").InnerText = Convert.ToBase64String(CertificateData);
            return Encoding.UTF8.GetBytes(document.OuterXml);
        }

        private XmlElement CreateSignedInfo(XmlDocument document)
        {
            var signedInfo = document.CreateElement("SignedInfo", XmlDsigNamespace);
            AppendElement(signedInfo, "SignatureMethod").SetAttribute("Algorithm", SignatureMethod);
            var reference = AppendElement(signedInfo, "Reference");
            // The reference URI is always an empty string.
            reference.SetAttribute("URI", string.Empty);
            AppendElement(reference, "DigestMethod").SetAttribute("Algorithm", DigestMethod);
            AppendElement(reference, "DigestValue").InnerText = Convert.ToBase64String(DigestValue);
            return signedInfo;
        }

        private static XmlElement AppendElement(XmlElement parent, string name)
        {
            // Children get the xmldsig namespace with no prefix, so they inherit the parent's
            // default namespace and are written without repeating xmlns.
            var element = parent.OwnerDocument.CreateElement(name, XmlDsigNamespace);
            parent.AppendChild(element);
            return element;
        }

        private static string GetValue(XmlDocument document, XmlNamespaceManager namespaces, string path)
        {
            var node = document.SelectSingleNode("/ds:Signature/" + path, namespaces);
            // An element that is present but empty counts as missing; for example, an empty
            // DigestValue throws instead of decoding to zero bytes.
            if (node == null || string.IsNullOrEmpty(node.InnerText))
                throw new XmlSignedDataNotFoundException("В подписи не найден элемент " + path);
            return node.InnerText;
        }
    }
}
