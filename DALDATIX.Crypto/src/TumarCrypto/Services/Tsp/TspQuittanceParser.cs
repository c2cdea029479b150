/*
 * Turns the HTML receipt from the TSP service into a TspQuittance by loading it as XML and reading
 * li items by position. The second item sets IsSignValid by exact match. Only when it matches is
 * the sixth item read and its trailing text turned into a time. Any failure surfaces as
 * CertificateServiceException.
 */
using DALDATIX.Crypto.TumarCrypto.Services.Exceptions;
using DALDATIX.Crypto.TumarCrypto.Services.Utils;
using System;
using System.Collections.Generic;
using System.Text;

namespace DALDATIX.Crypto.TumarCrypto.Services.Tsp
{
    /// <summary>
    /// Представляет разбор квитанции TSP сервиса в пригодный для использования вид.
    /// </summary>
    internal class TspQuittanceParser : QuittanceParser
    {
        private const int QuittanceStatusNodeIndex = 0;
        private const int SignStatusNodeIndex = 1;
        private const int TsaNodeIndex = 5;
        private const string SignStatusValidText = "подпись верна.";

        /// <summary>
        /// Получает квитанцию.
        /// </summary>
        public override Quittance Parse(string quittanceHtml)
        {
            try
            {
                var quittance = new TspQuittance();

                var quittanceXml = LoadQuittanceAsXml(quittanceHtml);

                var quittanceDetails = quittanceXml.GetElementsByTagName("li");

                var signStatusText = quittanceDetails[SignStatusNodeIndex].InnerText.Trim();

                quittance.IsSignValid = signStatusText.Equals(SignStatusValidText);

                if (quittance.IsSignValid)
                {
                    var tsaText = quittanceDetails[TsaNodeIndex].InnerText;

                    // Drops everything through the last colon plus one more character: for "ab:
                    // 123" the colon is at 2, so 4 characters go and "123" remains.
                    var tspDate = tsaText.Remove(0, tsaText.LastIndexOf(":") + 2);

                    // The converter keeps only digits and needs exactly 14 for yyyyMMddHHmmss.
                    // Because no DateTimeKind is set, ToLocalTime treats the value as UTC.
                    quittance.Timestamp = new TspToDateTimeConverter().Convert(tspDate);
                }

                return quittance;
            }
            catch (Exception ex)
            {
                throw new CertificateServiceException("Не удалось обработать квитанцию TSP сервиса. \n" + ex.Message, ex);
            }
        }
    }
}
