/*
 * Holds the settings for a database-backed transport: the transport and error managers it works
 * with, plus the crypto settings. Like the file and Vista configs, it carries ProviderName,
 * ProfileName, OcspConfig and CrlPath through ICryptoServiceConfig.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.Configuration
{
    public class DbTransportConfig : ICryptoServiceConfig
    {
        public DbTransportConfig(IDbTransportBase transportManager, IErrorManager errorManager,
                                 OcspConfig ocspConfig, string crlPath)
        {
            TransportManager = transportManager;
            ErrorManager = errorManager;
            OcspConfig = ocspConfig;
            CrlPath = crlPath;
        }

        /// <summary>
        /// Leaves every property null, OcspConfig included. The file and Vista configs, by
        /// contrast, create an empty OcspConfig.
        /// </summary>
        public DbTransportConfig()
        {
        }

        public IDbTransportBase TransportManager { get; set; }

        public IErrorManager ErrorManager { get; set; }

        public string ProviderName { get; set; }

        public string ProfileName { get; set; }

        public OcspConfig OcspConfig { get; set; }

        public string CrlPath { get; set; }
    }
}
