/*
 * Event data pairing one transport message with an IsAdd flag. Both are set once in the
 * constructor and are read-only afterwards.
 */
using System;
using DALDATIX.ProxyTransport.Helper;

namespace DALDATIX.ProxyTransport.Events
{
    public class QuoteMessagesChangedEventArgs : EventArgs
    {
        public QuoteMessagesChangedEventArgs(TransportMessage message, bool isAdd)
        {
            Message = message;
            IsAdd = isAdd;
        }

        public TransportMessage Message { get; private set; }

        public bool IsAdd { get; private set; }
    }
}
