/*
 * Contract for a bad message record, with read-write properties for its file location, transport
 * details, folder-derived timestamp and values read from the XML. Storage sets these in several
 * passes, so any of them may still be unset.
 */
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Enums;
using System;

namespace DALDATIX.BadMessages.ValueObjects
{
    public interface IBadMessage
    {
        string FullMessagePath { get; set; }

        string MessageName { get; set; }

        string ErrorDescription { get; set; }

        string TransportName { get; set; }

        TransportType TransportType { get; set; }

        DateTime Timestamp { get; set; }

        MessageType MessageType { get; set; }

        Guid MessageId { get; set; }

        string Sender { get; set; }

        string Receiver
        {
            get;
            set;
        }
    }
}
