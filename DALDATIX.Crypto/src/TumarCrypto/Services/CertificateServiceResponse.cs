/*
 * Wraps a WebResponse and reads its whole body into memory; instances come only from
 * FromWebResponse because the constructor is private.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services {
    using System.IO;
    using System.Net;

    public class CertificateServiceResponse {
        private WebResponse _webResponse;

        private CertificateServiceResponse(WebResponse response) {
            _webResponse = response;
        }

        /// <summary>
        /// Copies the entire response stream into a byte array; an empty body gives an empty array.
        /// </summary>
        public byte[] GetContentAsBytes() {
            using (var stream = _webResponse.GetResponseStream()) {
                using (var result = new MemoryStream()) {
                    stream.CopyTo(result);
                    return result.ToArray();
                }
            }
        }

        public static CertificateServiceResponse FromWebResponse(WebResponse response) {
            return new CertificateServiceResponse(response);
        }
    }
}
