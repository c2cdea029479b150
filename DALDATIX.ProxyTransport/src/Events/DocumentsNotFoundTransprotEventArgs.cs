/*
 * Event data holding a list of transport messages. The property cannot be reassigned, but it holds
 * the caller's list itself, so changes to that list stay visible.
 */
using System;
using System.Collections.Generic;
using DALDATIX.ProxyTransport.Helper;

namespace DALDATIX.ProxyTransport.Events
{
    public class DocumentsNotFoundTransprotEventArgs : EventArgs
    {
        public DocumentsNotFoundTransprotEventArgs(List<TransportMessage> messages)
        {
            Messages = messages;
        }

        public List<TransportMessage> Messages { get; private set; }
    }
}
