/*
 * Builds transport objects by pairing each configuration with a crypto service and the document
 * converter matched to that service. Each public Get method creates the service, hands it to
 * CreateDocumentConverter, then passes the config and converter to the transport's constructor.
 * The Vista, file-system and web transports share GetVistaCryptoService, which adds an optional
 * CRL reader and OCSP client. The helpers that build those two extras swallow failures and return
 * null, so a transport can still be built without them.
 */
using System;
using System.Windows.Forms;
using DALDATIX.Crypto.Crl;
using DALDATIX.Crypto.TumarCrypto.Services;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.CryptoServices;
using DALDATIX.ProxyTransport.Interfaces;
using DALDATIX.ProxyTransport.TransportWorker;

namespace DALDATIX.ProxyTransport
{
    public static class TransportBuilder
    {
        public static IProxyTransport GetDefaultTransport(bool checkIncomingAuto)
        {
            // No crypto service or converter is attached to this transport.
            return new Base.BaseProxyTransport(checkIncomingAuto);
        }

        public static ISDFOTransport GetFastiTransport(FastiTransportConfig config)
        {
            ICryptoService cryptoService = new FastiCryptoService(config.FastiDllPath, config.KeyPath,
                                                                   config.TempPath);

            return new FastiTransport(config, CreateDocumentConverter(cryptoService));
        }

        public static ISDFOTransport GetVistaTransport(VistaTransportConfig config)
        {
            ICryptoService cryptoService = GetVistaCryptoService(config);

            return new VistaTransport(config, CreateDocumentConverter(cryptoService));
        }

        public static ISDFOTransport GetFileSystemTransport(FileTransportConfig config)
        {
            ICryptoService cryptoService = GetVistaCryptoService(config);
            return new FileTransport(config, CreateDocumentConverter(cryptoService));
        }

        public static ISDFOTransport GetSfmStrokeTransport(DbTransportConfig config)
        {
            // Each Garrono-style transport gets its own new GarronoStrokeCryptoSirvice, which
            // CreateDocumentConverter maps to SfmStrokeDocumentConverter.
            return new GarronoStrokeTransport(config, CreateDocumentConverter(new GarronoStrokeCryptoSirvice()));
        }

        public static ISDFOTransport GetGarronoTransport(DbTransportConfig config)
        {
            return new GarronoDbTransport(config, CreateDocumentConverter(new GarronoStrokeCryptoSirvice()));
        }

        public static ISDFOTransport GetWebTransport(DbTransportConfig config)
        {
            ICryptoService cryptoService = GetVistaCryptoService(config);

            return new WebDbTransport(config, CreateDocumentConverter(cryptoService));
        }

        public static IDocumentConverter CreateDocumentConverter(ICryptoService cryptoService)
        {
            // Dispatches on the runtime type of the service. A null service, or any type other
            // than the three checked below, throws InvalidOperationException.
            if (cryptoService == null)
            {
                throw new InvalidOperationException("Не определен криптосервис обратитесь к разработчикам");
            }

            if (cryptoService is FastiCryptoService)
            {
                return new FastiDocumentConverter((FastiCryptoService) cryptoService);
            }
            
            if (cryptoService is VistaCryptoService)
            {
                return new VistaDocumentConverter((VistaCryptoService) cryptoService);
            }

            if (cryptoService is GarronoStrokeCryptoSirvice)
            {
                // Unlike the other two branches, this converter receives the service through its
                // interface type, without a cast.
                return new SfmStrokeDocumentConverter(cryptoService);
            }

            throw new InvalidOperationException(string.Format("Данный криптосервис {0} не поддерживается. Обратитесь к разработчикам", cryptoService.GetType()));
        }

        private static X509Crl GetX509Service(string crlPath)
        {
            try
            {
                // A null or empty path means no CRL checking and returns null without showing
                // anything.
                return string.IsNullOrEmpty(crlPath)? null :  new X509Crl(crlPath);
            }
            catch (Exception e)
            {
                // A construction failure shows a modal dialog that blocks until the user closes
                // it, then continues with no CRL.
                MessageBox.Show(@"CRL сервис не проинициализирован. Описание ошибки:
" + e.Message + @"

Проверьте настройки приложения", @"Информация",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return null;
            }
        }

        private static OcspService GetOcspService(OcspConfig ocspConfig)
        {
            try
            {
                int proxyport;
                // A port that does not parse, including a null or empty one, becomes 0 rather than
                // an error.
                if (! int.TryParse(ocspConfig.ProxyPort, out proxyport))
                {
                    proxyport = 0;
                }

                return new OcspService(ocspConfig.Server, ocspConfig.UseProxy, ocspConfig.ProxyServer, proxyport,
                                       ocspConfig.UseDefaultCredentials, ocspConfig.ProxyUserName, ocspConfig.ProxyUserPassword);
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        public static ICryptoService GetVistaCryptoService(ICryptoServiceConfig config)
        {
            // A null config throws on the first property read. A failed CRL or OCSP setup instead
            // passes null into VistaCryptoService.
            return new VistaCryptoService(config.ProfileName, null, GetX509Service(config.CrlPath), GetOcspService(config.OcspConfig));
        } 
    }
}
