/*
 * Converter for the Fasti crypto service. It only defines how stored signature text becomes bytes
 * and inherits all envelope handling.
 */
using DALDATIX.ProxyTransport.CryptoServices;

namespace DALDATIX.ProxyTransport.Converters
{
    using System.Text;
    using Helper;

    internal class FastiDocumentConverter : DocumentConverter
    {
        public FastiDocumentConverter(FastiCryptoService cryptoService)
            :base(cryptoService)
        {
        }

        public FastiDocumentConverter(FastiCryptoService cryptoService, int? transportType)
            :base(cryptoService, transportType)
        {
        }

        /// <summary>
        /// Treats the text as Base64 when it decodes. Otherwise it falls back to the raw text in
        /// the document's encoding, e.g. "abc" (not valid Base64) becomes the encoded bytes of
        /// "abc".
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
