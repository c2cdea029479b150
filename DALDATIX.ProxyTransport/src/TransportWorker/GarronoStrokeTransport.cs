/*
 * Manual-entry transport on BaseDbTransport that needs no connection: Init only sets the inherited
 * _isInit flag, Connect returns that flag for any connection type, and Disconect does nothing.
 */
using FtpFastiWrapper.Enums;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;

namespace DALDATIX.ProxyTransport.TransportWorker {
    internal class GarronoStrokeTransport : BaseDbTransport {
        public GarronoStrokeTransport(DbTransportConfig dbTransportConfig, IDocumentConverter documentConveter)
            : base(dbTransportConfig, documentConveter) {
            CurrentName = "Ручной ввод";
        }

        public override void Init() {
            _isInit = false;
            _isInit = true;
        }

        public override bool Connect(ConnectionType connectionType) {
            return _isInit;
        }

        public override void Disconect() {
        }
    }
}
