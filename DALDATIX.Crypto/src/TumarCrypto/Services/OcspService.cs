/*
 * Asks an OCSP web front end for a certificate's revocation status through two form POSTs. The
 * first sends the certificate as escaped base64 between BEGIN and END CERTIFICATE lines. The
 * second echoes the server's first reply back in the "responce" field. The returned HTML receipt,
 * decoded as Windows-1251, is parsed for a status digit. Constructors validate the proxy settings
 * up front, and every request gets the same proxy, timeout and headers. The file also holds the
 * Quittance result types.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services {
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using Enums;
    using DALDATIX.Crypto.Exceptions;

    public class OcspService {
        /// <summary>
        /// {0} takes base64 already escaped by DecodeBase64ToHttpRequestString; %0D%0A is CRLF, and
        /// '+' means a space in form encoding.
        /// </summary>
        private const string certRequestTemplate = "certificate=-----BEGIN+CERTIFICATE-----%0D%0A{0}%0D%0A-----END+CERTIFICATE-----&submit=Verify";
        /// <summary>
        /// Second-step body; {0} takes the first response text after the same escaping.
        /// </summary>
        private const string certRespoceTemplate = "responce={0}&submit=Verify";
        private readonly string _ocspServer;
        private readonly bool _useProxy;
        private readonly string _proxyHost;
        private readonly int _proxyProt;
        private readonly bool _useDefaultCredentials;
        private readonly string _userName;
        private readonly string _userPassword;

        public OcspService(string oscpServer) : this(oscpServer, false, null, 0, false, null, null) {
        }

        /// <summary>
        /// Proxy using the process's default credentials, so user name and password are not
        /// checked.
        /// </summary>
        public OcspService(string oscpServer, string proxyHost, int proxyProt) : this(oscpServer, true, proxyHost, proxyProt, true, null, null) {
        }

        /// <summary>
        /// Proxy with explicit credentials; both must be non-empty.
        /// </summary>
        public OcspService(string oscpServer, string proxyHost, int proxyProt, string userName, string userPassword) : this(oscpServer, true, proxyHost, proxyProt, false, userName, userPassword) {
        }

        /// <summary>
        /// Proxy values are checked only when useProxy is true, and the port must be positive.
        /// Otherwise they are stored unchecked and GetRequest ignores them.
        /// </summary>
        public OcspService(string oscpServer, bool useProxy, string proxyHost, int proxyProt, bool useDefaultCredentials, string userName, string userPassword) {
            if (string.IsNullOrEmpty(oscpServer)) {
                throw new OcspServiceException("Не указан адрес OCSP сервера");
            }
            _ocspServer = oscpServer;
            _useProxy = useProxy;
            if (useProxy) {
                if (string.IsNullOrEmpty(proxyHost)) {
                    throw new OcspServiceException("Не указан прокси сервер");
                }
                if (proxyProt <= 0) {
                    throw new OcspServiceException("Не указан порт прокси сервера");
                }
                if (!useDefaultCredentials) {
                    if (string.IsNullOrEmpty(userName)) {
                        throw new OcspServiceException("Не указано имя пользователя");
                    }
                    if (string.IsNullOrEmpty(userPassword)) {
                        throw new OcspServiceException("Не указан пароль пользователя");
                    }
                }
            }
            _proxyHost = proxyHost;
            _proxyProt = proxyProt;
            _useDefaultCredentials = useDefaultCredentials;
            _userName = userName;
            _userPassword = userPassword;
        }

        /// <summary>
        /// Maps the parsed digit to a status: 0 is NotRevoked, 1 is Revoked, and any other digit or
        /// a non-digit is Unknown. WebException and other errors are wrapped in
        /// OcspServiceException; an OcspServiceException passes through.
        /// </summary>
        public OcspStatus GetCertifiacteStatus(byte[] certificate) {
            try {
                var base64Value = Convert.ToBase64String(certificate);
                base64Value = DecodeBase64ToHttpRequestString(base64Value);
                var requestString = string.Format(certRequestTemplate, base64Value);
                var encoding = Encoding.ASCII;
                var sendedBuffer = encoding.GetBytes(requestString);
                var request = GetRequest();
                FillRequestData(request, sendedBuffer);
                var responceBuffer = GetResponceBuffer(request);
                // The first reply is read as ASCII and escaped so it can travel as a form field
                // value in the second request.
                var textResult = encoding.GetString(responceBuffer);
                textResult = DecodeBase64ToHttpRequestString(textResult);
                textResult = string.Format(certRespoceTemplate, textResult);
                sendedBuffer = encoding.GetBytes(textResult);
                request = GetRequest();
                FillRequestData(request, sendedBuffer);
                var quittanceBuffer = GetResponceBuffer(request);
                if (quittanceBuffer.Length == 0) {
                    throw new OcspServiceException("Сервер не вернул ответ-квитанцию");
                }
                var quittance = Encoding.GetEncoding("WINDOWS-1251").GetString(quittanceBuffer);
                // The receipt must split into exactly two non-empty parts around the separator;
                // the status list is in the second.
                var quittanceParts = quittance.Split(new string[] { "<li>------------------------------------.</li>" }, StringSplitOptions.RemoveEmptyEntries);
                if (quittanceParts.Length == 0) {
                    throw new OcspServiceException("Ошибка обработки квитанции: не верный формат квитанции");
                }
                if (quittanceParts.Length != 2) {
                    throw new OcspServiceException("Ошибка обработки квитанции: не верный формат квитанции");
                }
                // CRLFs are removed and each <li> and </li> becomes a line break.
                // "<li>A</li><li>Status: 1 x</li>" gives lines "A" and "Status: 1 x", the text
                // after the colon trims to "1 x", and '1' maps to Revoked.
                quittanceParts[1] = quittanceParts[1].Replace("\r\n", string.Empty).Replace("<li>", "\n").Replace("</li>", "\n");
                var qittanceStatuses = quittanceParts[1].Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (qittanceStatuses.Length == 0) {
                    throw new OcspServiceException("Ошибка обработки квитанции: не верный формат квитанции");
                }
                var quittanceStatus = qittanceStatuses[1].Split(new[] { ":" }, StringSplitOptions.None);
                int value;
                if (!int.TryParse(quittanceStatus[1].Trim()[0].ToString(), out value)) {
                    return OcspStatus.Unknown;
                }
                switch (value) {
                    case 0:
                        return OcspStatus.NotRevoked;
                    case 1:
                        return OcspStatus.Revoked;
                    default:
                        return OcspStatus.Unknown;
                }
            }
            catch (OcspServiceException) {
                throw;
            }
            catch (WebException ex) {
                throw new OcspServiceException("Ошибка получение статуса сетификата от сервера OCSP:\n" + ex.Message, ex);
            } 
            catch (Exception ex) {
                throw new OcspServiceException("Ошибка получение статуса сетификата от сервера OCSP:\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a new request on every call because an HttpWebRequest can be sent only once, and
        /// the status check needs two.
        /// </summary>
        private HttpWebRequest GetRequest() {
            var request = (HttpWebRequest) WebRequest.Create(_ocspServer);
            if (_useProxy) {
                var proxy = new WebProxy(_proxyHost, _proxyProt);
                if (_useDefaultCredentials) {
                    proxy.UseDefaultCredentials = true;
                }
                else {
                    proxy.Credentials = new NetworkCredential(_userName, _userPassword);
                }
                request.Proxy = proxy;
            }
            request.Method = "POST";
            request.Timeout = 3000000;
            request.Headers.Add("Accept-Encoding", "gzip,deflate");
            request.ContentType = "application/x-www-form-urlencoded";
            return request;
        }

        /// <summary>
        /// ContentLength is set before the stream is opened; HttpWebRequest does not accept it once
        /// writing has started.
        /// </summary>
        private static void FillRequestData(HttpWebRequest request, byte[] sendedBuffer) {
            request.ContentLength = sendedBuffer.Length;
            using (Stream stream = request.GetRequestStream()) {
                stream.Write(sendedBuffer, 0, sendedBuffer.Length);
            }
        }
        
        private static byte[] GetResponceBuffer(WebRequest request) {
            WebResponse wresponse = request.GetResponse();
            using (Stream stream = wresponse.GetResponseStream()) {
                using (var result = new MemoryStream()) {
                    stream.CopyTo(result);
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// Percent-escapes form-significant characters and drops NULs, e.g. "ab+/=" becomes
        /// "ab%2B%2F%3D" and CR/LF become %0D/%0A.
        /// </summary>
        private static string DecodeBase64ToHttpRequestString(string base64Value) {
            return base64Value.Replace("/", "%2F")
                              .Replace("+", "%2B")
                              .Replace("=", "%3D")
                              .Replace("\r", "%0D")
                              .Replace("\n", "%0A")
                              .Replace("\0", string.Empty);
        }
    }

    /// <summary>
    /// Common result of certificate services; OcspQuittanceParser puts the parsed code in Status,
    /// or -1 when it is unreadable.
    /// </summary>
    public abstract class Quittance {
        public int Status { get; set; }
        public bool IsSignValid { get; set; }
    }

    public class OcspQuittance : Quittance {
        public OcspStatus OcspStatus { get; set; }
    }
}
