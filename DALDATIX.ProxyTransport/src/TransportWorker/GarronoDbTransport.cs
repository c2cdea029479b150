/*
 * Database transport with the fixed name "КФМ" and type BD, whose SenderDirection and
 * ReceiveDirection values are both 1 for BaseDbTransport; everything else comes from the base
 * class.
 */
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.TransportWorker {
    internal class GarronoDbTransport : BaseDbTransport {
        public GarronoDbTransport(DbTransportConfig dbTransportConfig, IDocumentConverter documentConverter)
            : base(dbTransportConfig, documentConverter) {
            CurrentName = "КФМ";
        }

        public override TransportType TransportType {
            get { return TransportType.BD; }
        }

        protected override int SenderDirection {
            get { return 1; }
        }

        protected override int ReceiveDirection {
            get { return 1; }
        }
    }
}
