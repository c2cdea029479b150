using System;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Type that contains the transport status
    /// </summary>
    public class TransportCheckIncomingStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="status">Transport Status</param>
        public TransportCheckIncomingStatusChangedEventArgs(ProxyTransportStatus status)
        {
            // The status is fixed at construction, so every handler sees the same value however
            // many are subscribed.
            Status = status;
        }

        /// <summary>
        /// Transport status property
        /// </summary>
        public ProxyTransportStatus Status { get; private set; }
    }
}
