/*
 * Event data carrying a single TransportMessage in a readonly field exposed through a getter, so
 * it cannot be replaced after construction.
 */
using System;
using DALDATIX.ProxyTransport.Helper;

namespace DALDATIX.ProxyTransport.Events
{
    public class DocumentIsSentEventHandlerArgs : EventArgs
    {
        private readonly TransportMessage _message;

        public DocumentIsSentEventHandlerArgs(TransportMessage message)
        {
            _message = message;
        }

        public TransportMessage Message
        {
            get { return _message; }
        }
    }
}
