/*
 * Converter for the Vista crypto service, using the same signature decoding as the Fasti converter
 * and the inherited envelope handling.
 */
using DALDATIX.ProxyTransport.CryptoServices;

namespace DALDATIX.ProxyTransport.Converters
{
    using System.Text;
    using Helper;

    internal class VistaDocumentConverter : DocumentConverter
    {
        public VistaDocumentConverter(VistaCryptoService cryptoService)
            : base(cryptoService)
        {
        }

        public VistaDocumentConverter(VistaCryptoService cryptoService, int? transportType)
            : base(cryptoService, transportType)
        {
        }

        /// <summary>
        /// Decodes Base64 when the text is valid Base64. When FromBase64String throws
        /// FormatException, the raw characters encoded in the document's encoding are used instead.
        /// </summary>
        public override byte[] ProcessingSiganture(string base64Signature, Encoding encoding)
        {
            try
            {
                return System.Convert.FromBase64String(base64Signature);
            }
            catch (System.FormatException)
            {
                return encoding.GetBytes(base64Signature);
            }
        }
    }
}
