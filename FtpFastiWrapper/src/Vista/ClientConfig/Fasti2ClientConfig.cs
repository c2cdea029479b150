/*
 * Holds connection, timeout, storage and proxy settings for a client. String settings start as
 * empty strings, except ServerDn and ProxyPort, which stay null until set. The two timeout setters
 * clamp out-of-range values rather than rejecting them.
 */
using System;

namespace FtpFastiWrapper.Vista.ClientConfig
{
    public class Fasti2ClientConfig
    {
        /// <summary>
        /// Both timeouts start at 0, because the constructor does not assign them and clamping
        /// applies only when a setter runs.
        /// </summary>
        private Int32 _localTimeOut;
        private Int32 _serverTimeOut;

        public Fasti2ClientConfig()
        {
            Host = String.Empty;
            Port = String.Empty;
            ProfileName = String.Empty;
            SelfDn = String.Empty;
            StoreHost = String.Empty;
            ProxyHost = String.Empty;
            ProxyUser = String.Empty;
            ProxyPassword = String.Empty;
            ExcludeProxys = String.Empty;
        }

        public String Host { get; set; }
        public String Port { get; set; }
        /// <summary>
        /// CrlClient passes this as the profile argument to the native SetVerify call.
        /// </summary>
        public String ProfileName { get; set; }
        public String SelfDn { get; set; }

        public Int32 LocalTimeOut
        {
            get
            {
                return _localTimeOut;
            }
            // Clamped to the range 1 to 360. For example, 0 becomes 1, 500 becomes 360, and 45 is
            // kept.
            set
            {
                if (value > 360)
                {
                    _localTimeOut = 360;
                }
                else
                {
                    if (value < 1)
                    {
                        _localTimeOut = 1;
                    }
                    else
                    {
                        _localTimeOut = value;
                    }
                }
            }
        }

        public Int32 ServerTimeOut
        {
            get
            {
                return _serverTimeOut;
            }
            // Clamped to the range 60 to 3600. For example, 30 becomes 60, 5000 becomes 3600, and
            // 120 is kept.
            set
            {
                if (value > 3600)
                {
                    _serverTimeOut = 3600;
                }
                else
                {
                    if (value < 60)
                    {
                        _serverTimeOut = 60;
                    }
                    else
                    {
                        _serverTimeOut = value;
                    }
                }
            }
        }

        public String ServerDn { get; set; }
        public String StoreHost { get; set; }
        public Int32 StorePort { get; set; }
        public Int32 StorageTimeCashe { get; set; }
        public Int32 ProxyType { get; set; }
        public String ProxyHost { get; set; }
        public String ProxyPort { get; set; }
        public String ProxyUser { get; set; }
        public String ProxyPassword { get; set; }
        public String ExcludeProxys { get; set; }
    }
}
