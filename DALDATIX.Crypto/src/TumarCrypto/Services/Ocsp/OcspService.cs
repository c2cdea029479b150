/*
 * Talks to an OCSP web service in two form posts and passes an OcspQuittanceParser to the base
 * constructor. GetSecretKey sends the certificate as Base64 text wrapped in the template below and
 * returns the reply as ASCII text. GetQuittanceHtml sends a given key string as responce and
 * returns the reply decoded as Windows-1251. Each method wraps any failure in
 * CertificateServiceException with the inner message appended.
 */
using DALDATIX.Crypto.TumarCrypto.Services.Exceptions;
using System;
using System.Net;
using System.Text;

namespace DALDATIX.Crypto.TumarCrypto.Services.Ocsp
{
    /// <summary>
    /// Представляет класс, инкапсулирующий работу с OCSP сервисом.
    /// </summary>
    public class OcspService : CertificateService
    {
        private const string SecretKeyRequestTemplate = "BEGIN CERTIFICATE-----\n\r{0}\n\r-----END CERTIFICATE-----";

        /// <summary>
        /// Инициализирует новый объект класса <see cref="OcspService"/>.
        /// </summary>
        /// <param name="serviceUrl">
        /// Адрес OCSP сервиса.
        /// </param>
        public OcspService(string serviceUrl, IWebProxy webProxy = null)
            : base(serviceUrl, new OcspQuittanceParser(), webProxy)
        {

        }

        /// <summary>
        /// Получает секретный ключ.
        /// </summary>
        protected override string GetSecretKey(byte[] certificate)
        {
            try
            {
                var request = CreateRequest();

                // The raw certificate bytes become one Base64 line with no breaks, which goes at
                // {0} between the template's header and footer.
                var certificateString = Convert.ToBase64String(certificate);

                request.Parameters["certificate"] = string.Format(SecretKeyRequestTemplate, certificateString);
                request.Parameters["submit"] = "Verify";

                // ASCII decoding turns any byte above 0x7F into '?'.
                return Encoding.ASCII.GetString(request.GetResponse().GetContentAsBytes());
            }
            catch (Exception ex)
            {
                throw new CertificateServiceException("Не удалось получить секретное слово OCSP сервиса. \n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Получает квитанцию.
        /// </summary>
        protected override string GetQuittanceHtml(string secretKey)
        {
            try
            {
                var request = CreateRequest();

                request.Parameters["responce"] = secretKey;
                request.Parameters["submut"] = "submit";

                // Windows-1251 decoding keeps the Cyrillic status sentences that the parser
                // compares against.
                return Encoding.GetEncoding("WINDOWS-1251").GetString(request.GetResponse().GetContentAsBytes());
            }
            catch (Exception ex)
            {
                throw new CertificateServiceException("Не удалось получить квитанцию OCSP сервиса. \n" + ex.Message, ex);
            }
        }
    }
}
