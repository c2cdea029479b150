using DALDATIX.ProxyTransport.Configuration;

namespace DALDATIX.ProxyTransport.Interfaces
{
   /// <summary>
   /// Интерфейс конфигурации для МБЦ SNMP
   /// </summary>
    public interface ICryptoServiceConfig
    {
         /// <summary>
        /// Провайдер STM
        /// </summary>
        string ProviderName { get; set; }

        /// <summary>
        /// Профайл сертификатов для выбранного провайдера, папки с соответствующими контейнерами
        /// </summary>
        string ProfileName { get; set; }

        /// <summary>
        /// Конфигурация OCSP
        /// </summary>
        OcspConfig OcspConfig { get; set; }

        /// <summary>
        /// Путь до CRL
        /// </summary>
        string CrlPath { get; set; }
    }
}
