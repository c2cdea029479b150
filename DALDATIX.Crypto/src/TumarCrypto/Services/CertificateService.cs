/*
 * Base class for services that turn certificate bytes into a parsed Quittance in two steps that
 * subclasses implement. The first step gets a secret key for the certificate, and the second
 * fetches the quittance HTML for that key. The injected parser then converts that HTML.
 * CreateRequest gives subclasses a POST request bound to the configured URL and optional proxy.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services {
    using System.Net;
    using Exceptions;

    public abstract class CertificateService :  DALDATIX.Crypto.TumarCrypto.Interfaces.ICertificateService {
        private readonly string _serviceUrl;
        private readonly IWebProxy _proxy;
        private readonly QuittanceParser _quittanceParser;

        protected CertificateService(string serviceUrl, QuittanceParser quittanceParser, IWebProxy proxy = null) {
            _serviceUrl = serviceUrl;
            _proxy = proxy;
            _quittanceParser = quittanceParser;
        }

        public Quittance Process(byte[] certificate) {
            var secretKey = GetSecretKey(certificate);
            var quittance = GetQuittanceHtml(secretKey);
            return _quittanceParser.Parse(quittance);
        }

        /// <summary>
        /// A plain cast of the parser's result, so it throws InvalidCastException when the parser
        /// returns a different Quittance type.
        /// </summary>
        public TQuittance Process<TQuittance>(byte[] certificate) where  TQuittance : Quittance {
            return (TQuittance) Process(certificate);
        }

        protected string ServiceUrl {
            get { return _serviceUrl; }
        }

        protected CertificateServiceRequest CreateRequest() {
            return new CertificateServiceRequest(_serviceUrl, _proxy);
        } 

        protected abstract string GetSecretKey(byte[] certificate);
        protected abstract string GetQuittanceHtml(string secretKey);
    }
}
