using DALDATIX.Crypto.TumarCrypto.Services.Utils;

namespace DALDATIX.Crypto.TumarCrypto.Services
{
    /// <summary>
    /// Функции сервиса сертификата.
    /// </summary>
    public interface ICertificateService
    {
        /// <summary>
        /// Получает квитанцию.
        /// </summary>
        Quittance GetQuittance(byte[] certificate);
    }
}
