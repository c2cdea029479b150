/*
 * Ticket data produced from a bad message. Every property carries XmlIgnore, so XmlSerializer
 * writes none of them and a ticket serializes as an empty Root element. Name, Document and
 * Encoding are used when the ticket is written to disk as a file.
 */
using DALDATIX.ProxyTransport.Enums;
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DALDATIX.BadMessages.ValueObjects
{
    [XmlRoot("Root")]
    public class BadMessageTicket : IBadMessageTicket
    {
        [XmlIgnore]
        public string Name { get; set; }

        [XmlIgnore]
        public XmlDocument Document { get; set; }

        [XmlIgnore]
        public Encoding Encoding { get; set; }

        [XmlIgnore]
        public Guid Guid { get; set; }

        [XmlIgnore]
        public string Sender { get; set; }

        [XmlIgnore]
        public string Receiver { get; set; }

        [XmlIgnore]
        public string Description { get; set; }

        [XmlIgnore]
        public TransportType TransportType { get; set; }

        [XmlIgnore]
        public DateTime Timestamp { get; set; }

        [XmlIgnore]
        public Guid OriginalMessageId { get; set; }
    }
}
