/*
 * Settings bag for the Fasti transport: library, key and temp paths (the same three values
 * FastiCryptoService takes) plus server connection options.
 */
namespace DALDATIX.ProxyTransport.Configuration
{
    public class FastiTransportConfig
    {
        private const int DefaultServerTimeout = 2000;
        private const int DefaultLocalTimeout = 600;

        /// <summary>
        /// Only the two timeouts get defaults, 2000 and 600. Every string stays null and both flags
        /// false until set.
        /// </summary>
        public FastiTransportConfig()
        {
            Timeout = DefaultServerTimeout;
            LocalTimeOut = DefaultLocalTimeout;
        }

        public string KeyPath { get; set; }

        public string TempPath { get; set; }

        public string Server { get; set; }

        public string Port { get; set; }

        public int Timeout { get; set; }

        public int LocalTimeOut { get; set; }

        public bool PassiveMode { get; set; }

        public bool CheckIncomingAuto { get; set; }

        public string FastiDllPath { get; set; }

        public string HomeDirectory { get; set; }

        public string ModuleInfo { get; set; }

        public string CurrentName { get; set; }
    }
}
