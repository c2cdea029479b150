/*
 * Wraps an XML envelope and, once in the constructor, pulls out the signed payload, signature,
 * sender, receiver and timestamp through fixed XPaths under /ExportData. Every property has a
 * private setter, so the values reflect the document as it was at construction.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DALDATIX.Core.Common.BL.Models
{
    public class TransportMessage
    {
        public XDocument Xml { get; private set; }

        public XDocument Data { get; private set; }

        public DateTime TimeStamp { get; private set; }

        public string Signature { get; private set; }

        public TransportType TransportType { get; private set; }

        public string Sender { get; private set; }

        public string Receiver { get; private set; }

        public TransportMessage(TransportType transportType, XDocument xml)
        {
            Xml = xml;
            // With a null document every extracted property keeps its default, and only
            // TransportType is set.
            if (Xml != null)
            {
                XElement el = Xml.XPathSelectElement("/ExportData/SignedData/Data");
                // Only the first child node of Data becomes the payload document, and a missing or
                // empty Data gives null.
                Data = el != null && el.FirstNode != null ? new XDocument(el.FirstNode) : null;
                el = Xml.XPathSelectElement("/ExportData/SignedData/Signature");
                Signature = el == null ? null : el.Value.Trim();
                // Sender and Receiver are looked up inside SignedData first and then directly
                // under ExportData.
                el = Xml.XPathSelectElement("/ExportData/SignedData/Sender") ?? Xml.XPathSelectElement("/ExportData/Sender");
                Sender = el == null ? null : el.Value.Trim();
                el = Xml.XPathSelectElement("/ExportData/SignedData/Receiver") ?? Xml.XPathSelectElement("/ExportData/Receiver");
                Receiver = el == null ? null : el.Value.Trim();
                el = Xml.XPathSelectElement("/ExportData/SignedData/TimeStamp");
                // A missing TimeStamp leaves DateTime.MinValue. A present one must match
                // dd.MM.yyyy HH:mm:ss exactly, or ParseExact throws and construction fails.
                TimeStamp = el == null ? new DateTime() : DateTime.ParseExact(el.Value.Trim(), "dd.MM.yyyy HH:mm:ss", null);
            }
            TransportType = transportType;
        }
    }
}
