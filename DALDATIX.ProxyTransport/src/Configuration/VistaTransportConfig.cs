/*
 * Settings for the Vista transport: library path, local folder, host and distinguished names, a
 * store endpoint, proxy options and the shared crypto settings. Apart from an empty OcspConfig
 * there are no defaults, so every int, timeouts included, starts at 0 and every string at null.
 */
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.Configuration
{
    public class VistaTransportConfig : ICryptoServiceConfig
    {
        public VistaTransportConfig()
        {
            OcspConfig = new OcspConfig();
        }

        public string VistaDllPath { get; set; }

        public string FileSystemLocalPath { get; set; }

        public string Host { get; set; }

        public string Port { get; set; }

        public string ProviderName { get; set; }

        public string ProfileName { get; set; }

        public string SelfDn { get; set; }

        public int LocalTimeOut { get; set; }

        public int ServerTimeOut { get; set; }

        public string ServerDn { get; set; }

        public string StoreHost { get; set; }

        /// <summary>
        /// Unlike Port and ProxyPort, which are strings, this port is an int.
        /// </summary>
        public int StorePort { get; set; }

        public int StorageTimeCashe { get; set; }

        public int ProxyType { get; set; }

        public string ProxyHost { get; set; }

        public string ProxyPort { get; set; }

        public string ProxyUser { get; set; }

        public string ProxyPassword { get; set; }

        public string ExcludeProxys { get; set; }

        public OcspConfig OcspConfig { get; set; }

        public string CrlPath { get; set; }
    }
}
