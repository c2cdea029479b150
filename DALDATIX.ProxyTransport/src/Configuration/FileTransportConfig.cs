/*
 * Settings for the file transport: input and output folders plus the shared crypto settings. The
 * constructor creates an empty OcspConfig, so it is non-null unless someone assigns null.
 */
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.Configuration
{
    public class FileTransportConfig : ICryptoServiceConfig
    {
        public FileTransportConfig()
        {
            OcspConfig = new OcspConfig();
        }

        public string OutPath { get; set; }

        public string InPath { get; set; }

        public string CurrentName { get; set; }

        public string ProviderName { get; set; }

        public string ProfileName { get; set; }

        public string CrlPath { get; set; }

        public OcspConfig OcspConfig { get; set; }
    }
}
