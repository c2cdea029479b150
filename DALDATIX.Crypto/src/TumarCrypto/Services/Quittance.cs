using System;

namespace DALDATIX.Crypto.TumarCrypto.Services
{
    /// <summary>
    /// Представляет квитанцию.
    /// </summary>
    public class Quittance
    {
        /// <summary>
        /// Проверен ли сертификат.
        /// </summary>
        public bool IsSignValid { get;  set; }

        /// <summary>
        /// Получает или устанавливает дату последней проверки.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Получает или устанавливает причину не проверенного сертификата.
        /// </summary>
        public string Reason { get;  set; }

        /// <summary>
        /// Stays false unless a parser sets it. The OCSP parser is the only shown writer.
        /// </summary>
        public bool IsCertificateValid { get; set; }
    }
}
