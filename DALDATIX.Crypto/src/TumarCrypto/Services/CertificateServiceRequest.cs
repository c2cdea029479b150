/*
 * Builds and sends a form-encoded POST to one URL. Parameters are collected in Parameters and
 * encoded with ContentEncoding, which is ASCII by default. GetResponse creates the request, writes
 * the body and wraps the response. Parameters must therefore be complete before it is called.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services {
    using System.IO;
    using System.Net;
    using System.Text;
    using Utils;

    public class CertificateServiceRequest {
        private const string Method = "POST";
        private const string ContentType = "application/x-www-form-urlencoded";
        /// <summary>
        /// In milliseconds, the unit WebRequest.Timeout uses.
        /// </summary>
        private const int DefaultTimeout = 3000;
        private string _requestUrl;
        private IWebProxy _proxy;

        public CertificateServiceRequest(string requestUrl, IWebProxy proxy) {
            ContentEncoding = Encoding.ASCII;
            Timeout = DefaultTimeout;
            _proxy = proxy;
            _requestUrl = requestUrl;
        }
        
        private readonly System.Collections.Specialized.NameValueCollection _requestParams = new System.Collections.Specialized.NameValueCollection();

        public System.Collections.Specialized.NameValueCollection Parameters {
            get { return _requestParams; }
        }

        public CertificateServiceResponse GetResponse() {
            var request = CreateWebRequest();
            var response = request.GetResponse();
            var serviceResponse = CertificateServiceResponse.FromWebResponse(response);
            return serviceResponse;
        }

        public Encoding ContentEncoding { get; set; }
        public int Timeout { get; set; }
        
        /// <summary>
        /// Writes "key=value&amp;" for each parameter, values passed through HtmlUtils.HtmlEncode,
        /// so two parameters a and b give "a=…&amp;b=…&amp;" with a trailing '&amp;'. An empty
        /// collection gives an empty body.
        /// </summary>
        private byte[] CreateResponseContent() {
            if (_requestParams.Count > 0) {
                var responseContent = new StringBuilder();
                foreach (var key in _requestParams.AllKeys) {
                    responseContent.Append(string.Format("{0}={1}&", key, HtmlUtils.HtmlEncode(_requestParams[key])));
                }
                return ContentEncoding.GetBytes(responseContent.ToString());
            }
            return new byte[0];
        }

        /// <summary>
        /// The body is written here, so the request stream is opened and sent before GetResponse
        /// asks for the response.
        /// </summary>
        private WebRequest CreateWebRequest() {
            WebRequest webRequest = WebRequest.Create(_requestUrl);
            webRequest.Timeout = Timeout;
			webRequest.Method = Method;
			webRequest.ContentType = ContentType;
			webRequest.Headers.Add("Accept-Encoding", "gzip,deflate");
			if (_proxy != null) {
				webRequest.Proxy = _proxy;
            }
           
			WriteContentToRequest(CreateResponseContent(), webRequest);
			return webRequest;
        }

        /// <summary>
        /// Disposing the stream completes the body before the response is requested.
        /// </summary>
        private void WriteContentToRequest(byte[] content, WebRequest request) {
            using (var stream = request.GetRequestStream()) {
                stream.Write(content, 0, content.Length);
            }
        }
    }
}
