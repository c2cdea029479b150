/*
 * Builds the proxy transport for a module from ICustomSettings. LoadModuleProxyTransport starts
 * from the default transport and adds either every transport whose flag is on in the settings or
 * the single one chosen by the TransportType key, gives each the module's message types, then
 * applies the incoming-check interval. The private config properties build a new config object
 * from the settings on every read, so a change to one instance does not reach another. The
 * constructor used decides what reaches the configs: only the four-argument one supplies the
 * managers for DbTransportConfig, and only the three-argument one supplies the name for
 * FileTransportConfig.
 */
using System.Collections.Generic;
using ConfigurationHandler.Interfaces;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Objects;
using DALDATIX.ProxyTransport;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.Common.Objects
{
    public class TransportInitializer : ITransportInitializer
    {
        /// <summary>
        /// Keys matched against the TransportType setting by GetSfmActiveTransport.
        /// </summary>
        public const string FastiTransportKey = "1";
        public const string VistaTransportKey = "2";
        public const string StrokeTransportKey = "3";
        public const string WebTransportKey = "4";
        public const string FileSystemKey = "5";

        
        private readonly ICustomSettings _customSettings;
        /// <summary>
        /// Set only by the four-argument constructor; otherwise null when copied into
        /// DbTransportConfig.
        /// </summary>
        private readonly IDbTransportBase _transportManager;
        private readonly IErrorManager _errorManager;
        private readonly IUser _user;
        private readonly string _velvazoName;
        
        /// <summary>
        /// Leaves the transport manager, error manager and name null.
        /// </summary>
        public TransportInitializer(ICustomSettings customSettings, IUser user)
        {
            _customSettings = customSettings;
            _user = user;
        }

        /// <summary>
        /// Chains to the two-argument constructor for settings and user, then stores the name used
        /// as CurrentName by the file-system config.
        /// </summary>
        public TransportInitializer(ICustomSettings customSettings, IUser user, string velvazoName) : this(customSettings, user)
        {
            _velvazoName = velvazoName;
        }
        
        public TransportInitializer(ICustomSettings customSettings, IDbTransportBase transportManager, IErrorManager errorManager, IUser user)
        {
            _customSettings = customSettings;
            _transportManager = transportManager;
            _errorManager = errorManager;
            _user = user;
        }

        public IProxyTransport LoadModuleProxyTransport(List<MessageType> moduleMessageTypes, bool useMultipleTransports)
        {
            IProxyTransport proxyTransport = TransportBuilder.GetDefaultTransport(_customSettings.IsCheckIncomingAuto);

            if(useMultipleTransports)
            {
                // Multiple mode: every enabled transport is added, in the order set by
                // GetOfmActiveTransport.
                var transports = LoadOfmActiveTransports(moduleMessageTypes);
                foreach (ISDFOTransport daldatixTransport in transports)
                {
                    proxyTransport.CollectionAdd(daldatixTransport);
                }
            }
            else
            {
                // Single mode: null when TransportType matches no supported key, leaving the proxy
                // without an added transport.
                ISDFOTransport daldatixTransport = LoadSfmTransport(moduleMessageTypes);
                if (daldatixTransport != null)
                {
                    proxyTransport.CollectionAdd(daldatixTransport);
                }
            }
            string checkIncomingInterval = _customSettings.CheckIncomingInterval;
            // Null or empty keeps the proxy's own interval. The text goes through
            // Convert.ToDecimal under the current culture and is cast to double, so "2.5" gives
            // 2.5 where the decimal separator is a point; text that fails conversion is ignored
            // and the interval stays unchanged.
            if (!string.IsNullOrEmpty(checkIncomingInterval))
            {
                try
                {
                    proxyTransport.CheckIncomingInterval = (double)System.Convert.ToDecimal(checkIncomingInterval);   
                }
                catch
                {
                    
                }
            }

            return proxyTransport;
        }

        private IEnumerable<ISDFOTransport> LoadOfmActiveTransports(IEnumerable<MessageType> moduleMessageTypes)
        {
            // NecessaryTypes set here persist because GetOfmActiveTransport returns a filled list,
            // so these are the same objects handed back.
            IEnumerable<ISDFOTransport> ofmTransports = GetOfmActiveTransport();
            foreach (ISDFOTransport ofmTransport in ofmTransports)
            {
                ofmTransport.NecessaryTypes = moduleMessageTypes;
            }
            return ofmTransports;
        }

        /// <summary>
        /// The order of the returned list follows the checks below: Fasti, Vista, GARRONO, Web, file
        /// system.
        /// </summary>
        public IEnumerable<ISDFOTransport> GetOfmActiveTransport()
        {
            // Each enabled flag adds one transport; with none enabled the list is empty and the
            // proxy keeps only its default.
            List<ISDFOTransport> transports = new List<ISDFOTransport>();
            if (_customSettings.IsUseFastiTransport)
            {
                transports.Add(TransportBuilder.GetFastiTransport(FastiTransportConfig));
            }

            if (_customSettings.IsUseVistaTransport)
            {
                transports.Add(TransportBuilder.GetVistaTransport(VistaTransportConfig));
            }

            if (_customSettings.IsUseGarronoTransport)
            {
                // The GARRONO and Web transports each get their own DbTransportConfig instance,
                // since every property read builds a new one.
                transports.Add(TransportBuilder.GetGarronoTransport(DbTransportConfig));
            }

            if (_customSettings.IsUseWebTransport)
            {
                transports.Add(TransportBuilder.GetWebTransport(DbTransportConfig));
            }

            if (_customSettings.IsUseFileSystemTransport)
            {
                // The property returns a fresh object, so setting CurrentName to the fixed name
                // here affects only this transport; in single mode the constructor's name is used
                // instead.
                FileTransportConfig config = FileTransportConfig;
                config.CurrentName = "GARRONO";

                transports.Add(TransportBuilder.GetFileSystemTransport(config));
            }

            return transports;
        }

        private ISDFOTransport LoadSfmTransport(IEnumerable<MessageType> moduleMessageTypes)
        {
            ISDFOTransport sfmTransport = GetSfmActiveTransport();
            if(sfmTransport != null)
            {
                // Guarded because GetSfmActiveTransport returns null for unmatched keys.
                sfmTransport.NecessaryTypes = moduleMessageTypes;
            }
            return sfmTransport;
        }

        /// <summary>
        /// Web and GARRONO have no key here, so they are available only in multiple-transport mode.
        /// </summary>
        public ISDFOTransport GetSfmActiveTransport()
        {
            // Compares the setting's string with the key constants; any other value, including
            // null, returns null.
            switch (_customSettings.TransportType)
            {
                case FastiTransportKey:
                    return TransportBuilder.GetFastiTransport(FastiTransportConfig);
                case VistaTransportKey:
                    return TransportBuilder.GetVistaTransport(VistaTransportConfig);
                case FileSystemKey:
                    return TransportBuilder.GetFileSystemTransport(FileTransportConfig);
                default:
                    return null;
            }
        }

        private VistaTransportConfig VistaTransportConfig
        {
            get
            {
                // Numeric Vista settings are parsed with int.TryParse and fall back to 0: "30"
                // gives 30, while null or "abc" gives 0. Address and port settings outside these
                // parses are passed through unchanged.
                return new VistaTransportConfig
                           {
                               ExcludeProxys = _customSettings.VistaProxyServerExcludedAddresses,
                               LocalTimeOut = int.TryParse(_customSettings.VistaLocalTimeout, out var vistaLocalTimeOut) ? vistaLocalTimeOut : 0,
                               SelfDn = _customSettings.VistaSelfDn,
                               FileSystemLocalPath = _customSettings.VistaFileSystemLocalPath,
                               Host = _customSettings.VistaServerAddress,
                               Port = _customSettings.VistaServerPort,
                               ProfileName = _customSettings.VistaCspProfileName,
                               ProxyType = int.TryParse(_customSettings.VistaProxyServerType, out var vistaProxyType) ? vistaProxyType : 0,
                               ProxyHost = _customSettings.VistaProxyServerAddress,
                               ProxyPort = _customSettings.VistaProxyServerPort,
                               ProxyPassword = _customSettings.VistaProxyServerPassword,
                               ProxyUser = _customSettings.VistaProxyServerUsername,
                               ServerTimeOut = int.TryParse(_customSettings.VistaServerTimeout, out var vistaServerTimeout) ? vistaServerTimeout : 0,
                               StorageTimeCashe = int.TryParse(_customSettings.VistaCertStoreValidTime, out var vistaCertStoreValidTime) ? vistaCertStoreValidTime : 0,
                               StoreHost = _customSettings.VistaCertStoreAddress,
                               StorePort = int.TryParse(_customSettings.VistaCertStorePort, out var vistaCertStorePort) ? vistaCertStorePort : 0,
                               VistaDllPath = _customSettings.VistaDllPath,

                               CrlPath = _customSettings.CryptoCrlPathValue,
                               OcspConfig = new OcspConfig
                               {
                                   Server = _customSettings.CryptoOcspServer,
                                   UseProxy = _customSettings.CryptoUseOcspProxy,
                                   ProxyServer = _customSettings.CryptoOcspProxyServer,
                                   ProxyPort = _customSettings.CryptoOcspProxyPort,
                                   UseDefaultCredentials = _customSettings.CryptoOcspUseDefaultCredentials,
                                   ProxyUserName = _customSettings.CryptoOcspProxyUserName,
                                   ProxyUserPassword = _customSettings.CryptoOcspProxyUserPassword
                               }
                           };
            }
        }

        private FastiTransportConfig FastiTransportConfig
        {
            get
            {
                // LocalTimeOut and Timeout use Convert.ToInt32, which gives 0 for null but, unlike
                // the Vista TryParse calls, throws on a string it cannot parse, and that exception
                // leaves the transport build.
                return new FastiTransportConfig
                           {
                               FastiDllPath = _customSettings.FastiDllPath,
                               HomeDirectory = _customSettings.FastiTempPath,
                               KeyPath = _customSettings.FastiKeyPath,
                               LocalTimeOut = System.Convert.ToInt32(_customSettings.FastiLocalTimeOut),
                               PassiveMode = _customSettings.FastiPassiveMode,
                               Port = _customSettings.FastiPort,
                               Server = _customSettings.FastiServer,
                               TempPath = _customSettings.FastiTempPath,
                               Timeout = System.Convert.ToInt32(_customSettings.FastiTimeOut)
                           };
            }
        }

        private DbTransportConfig DbTransportConfig
        {
            get
            {
                // Shared by the GARRONO and Web transports; carries the managers from the
                // four-argument constructor plus the crypto provider, profile, CRL path and OCSP
                // settings.
                return new DbTransportConfig
                           {
                               ErrorManager = _errorManager,
                               TransportManager = _transportManager,
                               ProviderName = _customSettings.CryptoProviderName,
                               ProfileName = _customSettings.CryptoProfileName,
                               CrlPath = _customSettings.CryptoCrlPathValue,
                               OcspConfig = new OcspConfig
                                                {
                                                    Server = _customSettings.CryptoOcspServer,
                                                    UseProxy = _customSettings.CryptoUseOcspProxy,
                                                    ProxyServer = _customSettings.CryptoOcspProxyServer,
                                                    ProxyPort = _customSettings.CryptoOcspProxyPort,
                                                    UseDefaultCredentials = _customSettings.CryptoOcspUseDefaultCredentials,
                                                    ProxyUserName = _customSettings.CryptoOcspProxyUserName,
                                                    ProxyUserPassword = _customSettings.CryptoOcspProxyUserPassword
                                                }
                           };
            }
        }

        /// <summary>
        /// CurrentName is the velvazoName passed to the constructor. It is null when one of the other
        /// constructors was used.
        /// </summary>
        private FileTransportConfig FileTransportConfig
        {
            get
            {
                // Import and export document paths together with the same crypto and OCSP settings
                // as DbTransportConfig.
                return new FileTransportConfig
                           {
                               InPath = _customSettings.PathImportDocuments,
                               OutPath = _customSettings.PathExportDocuments,
                               ProviderName = _customSettings.CryptoProviderName,
                               ProfileName = _customSettings.CryptoProfileName,
                               CrlPath = _customSettings.CryptoCrlPathValue,
                               CurrentName = _velvazoName,
                               OcspConfig = new OcspConfig
                               {
                                   Server = _customSettings.CryptoOcspServer,
                                   UseProxy = _customSettings.CryptoUseOcspProxy,
                                   ProxyServer = _customSettings.CryptoOcspProxyServer,
                                   ProxyPort = _customSettings.CryptoOcspProxyPort,
                                   UseDefaultCredentials = _customSettings.CryptoOcspUseDefaultCredentials,
                                   ProxyUserName = _customSettings.CryptoOcspProxyUserName,
                                   ProxyUserPassword = _customSettings.CryptoOcspProxyUserPassword
                               }
                           };
            }
        }


    }
}
