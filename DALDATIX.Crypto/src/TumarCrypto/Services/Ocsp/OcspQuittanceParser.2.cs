/*
 * Turns the HTML receipt from the OCSP service into a Quittance by loading it as XML and reading
 * its li items by fixed position. The second item sets IsSignValid and the third sets
 * IsCertificateValid, each by exact match against a fixed Russian sentence. Any failure, including
 * a malformed page or too few items, surfaces as CertificateServiceException.
 */
using DALDATIX.Crypto.TumarCrypto.Services.Exceptions;
using DALDATIX.Crypto.TumarCrypto.Services.Utils;
using System;

namespace DALDATIX.Crypto.TumarCrypto.Services.Ocsp
{
    /// <summary>
    /// Представляет разбор квитанции OCSP сервиса в пригодный для использования вид.
    /// </summary>
    internal class OcspQuittanceParser : QuittanceParser
    {
        private const int QuittanceStatusNodeIndex = 0;
        private const int SignStatusNodeIndex = 1;
        private const int CertificateStatusNodeIndex = 2;
        private const string SignStatusValidText = "подпись верна.";
        private const string CertificateStatusValidText = "сертификат действителен.";

        /// <summary>
        /// Получает квитанцию.
        /// </summary>
        public override Quittance Parse(string quittanceHtml)
        {
            try
            {
                var quittance = new Quittance();

                var quittanceXml = LoadQuittanceAsXml(quittanceHtml);

                var quittanceDetails = quittanceXml.GetElementsByTagName("li");

                // An XmlNodeList index past the end yields null, so a receipt with fewer than
                // three li items fails here and lands in the catch.
                var signStatusText = quittanceDetails[SignStatusNodeIndex].InnerText.Trim();
                var certificateStatusText = quittanceDetails[CertificateStatusNodeIndex].InnerText.Trim();

                // Equals is ordinal and case-sensitive, so only the exact trimmed text counts.
                quittance.IsSignValid = signStatusText.Equals(SignStatusValidText);

                // When the signature is rejected, IsCertificateValid keeps its default of false.
                if (quittance.IsSignValid)
                    quittance.IsCertificateValid = certificateStatusText.Equals(CertificateStatusValidText);

                return quittance;
            }
            catch (Exception ex)
            {
                throw new CertificateServiceException("Не удалось обработать квитанцию OCSP сервиса. \n" + ex.Message, ex);
            }
        }
    }
}
