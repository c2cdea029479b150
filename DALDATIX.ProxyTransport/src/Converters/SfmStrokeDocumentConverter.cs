/*
 * Converter that switches signing off. Envelopes are always built unsigned, Verify returns the
 * cast value -1 without touching the crypto service, and signature text is never decoded.
 */
using System.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.Converters
{
    using System.Text;

    internal class SfmStrokeDocumentConverter : DocumentConverter
    {
        public SfmStrokeDocumentConverter(ICryptoService cryptoService)
            :base(cryptoService)
        {
        }

        public SfmStrokeDocumentConverter(ICryptoService cryptoService, int? transportType)
            :base(cryptoService, transportType)
        {
        }

        /// <summary>
        /// Returns null; the overridden Verify below never calls it.
        /// </summary>
        public override byte[] ProcessingSiganture(string base64Signature, Encoding encoding)
        {
            return null;
        }

        /// <summary>
        /// Passes false whatever needToSign says, so the base class never calls the crypto service
        /// while wrapping.
        /// </summary>
        public override XmlDocument DocumentToConvert(XmlDocument originalDocument, string sender, string receiver, bool needToSign,
                                                      Enums.TransportType transportType)
        {
            return base.DocumentToConvert(originalDocument, sender, receiver, false, transportType);
        }

        public override SignatureValidateStatus Verify(XmlDocument convert)
        {
            return (SignatureValidateStatus)(-1);
        }
    }
}
