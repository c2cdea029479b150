/*
 * Plain settings for reaching an OCSP server, optionally through a proxy. There are no defaults:
 * both flags start false and every string null.
 */
namespace DALDATIX.ProxyTransport.Configuration
{
    public class OcspConfig
    {
        public string Server { get; set; }

        public bool UseProxy { get; set; }

        public string ProxyServer { get; set; }

        public string ProxyPort { get; set; }

        public bool UseDefaultCredentials { get; set; }

        public string ProxyUserName { get; set; }

        public string ProxyUserPassword { get; set; }
    }
}
