/*
 * Talks to a TSP web service in two form posts and passes a TspQuittanceParser to the base
 * constructor. GetSecretKey posts a fixed digest string with submit and returns the reply as ASCII
 * text. GetQuittanceHtml posts a given key string as responce and returns the reply decoded as
 * Windows-1251. Each method wraps any failure in CertificateServiceException with the inner
 * message appended.
 */
using DALDATIX.Crypto.TumarCrypto.Services.Exceptions;
using System;
using System.Net;
using System.Text;

namespace DALDATIX.Crypto.TumarCrypto.Services
{
    public class TspService : CertificateService
    {
        public TspService(string serviceUrl, IWebProxy proxy = null)
            : base(serviceUrl, new Tsp.TspQuittanceParser(), proxy)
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

                var secretKey = "47A7F8C5851ABC30F54F3C564ECD4B7D";

                request.Parameters["digest"] = secretKey;
                request.Parameters["submit"] = "submit";

                return Encoding.ASCII.GetString(request.GetResponse().GetContentAsBytes());
            }
            catch (Exception ex)
            {
                throw new CertificateServiceException("Не удалось получить секретное слово TSP сервиса. \n" + ex.Message, ex);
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

                // Windows-1251 keeps the Cyrillic sentences that TspQuittanceParser matches and
                // the li text it reads the time from.
                return Encoding.GetEncoding("WINDOWS-1251").GetString(request.GetResponse().GetContentAsBytes());
            }
            catch (Exception ex)
            {
                throw new CertificateServiceException("Не удалось получить квитанцию. \n" + ex.Message, ex);
            }
        }
    }
}
