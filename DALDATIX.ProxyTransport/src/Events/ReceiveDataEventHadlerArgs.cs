using DALDATIX.ProxyTransport.Enums;
using   DALDATIX.ProxyTransport.Helper;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Type that contains data for Document Download from Broker event.
    /// </summary>
    public class ReceiveDataEventHadlerArgs : DocumentIsSentEventHandlerArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">TransportMessage</param>
        public ReceiveDataEventHadlerArgs(TransportMessage message) : base(message)
        {
        }
        
        /// <summary>
        /// Получен ли документ с брокера успешно.
        /// </summary>
        public bool IsReceiveSuccessfully { get; set; }

        /// <summary>
        /// Type of transport
        /// </summary>
        public TransportType TransportType { get; set; }
    }
}
