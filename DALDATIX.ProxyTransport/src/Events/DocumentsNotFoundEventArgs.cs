/*
 * Event data carrying only a transport type, set once in the constructor.
 */
using System;

namespace DALDATIX.ProxyTransport.Events
{
    using Enums;

    public class DocumentsNotFoundEventArgs : EventArgs
    {
        public DocumentsNotFoundEventArgs(TransportType transportType)
        {
            TransportType = transportType;
        }

        public TransportType TransportType { get; private set; }
    }
}
