/*
 * Contract for a ticket answering a bad message. It carries identity, parties, description,
 * transport and timestamp copied from the message, plus Name, Document and Encoding for writing it
 * as a file. CreateTicket leaves Document and Encoding unset, yet SaveBadMessageTicket writes
 * Document.
 */
using DALDATIX.ProxyTransport.Enums;
using System;
using System.Text;
using System.Xml;

namespace DALDATIX.BadMessages.ValueObjects
{
    public interface IBadMessageTicket
    {
        string Name
        {
            get;
            set;
        }

        XmlDocument Document
        {
            get;
            set;
        }

        Encoding Encoding { get; set; }

        Guid Guid
        {
            get;
            set;
        }

        string Sender { get; set; }

        string Receiver
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        TransportType TransportType
        {
            get;
            set;
        }

        DateTime Timestamp
        {
            get;
            set;
        }

        Guid OriginalMessageId { get; set; }
    }
}
