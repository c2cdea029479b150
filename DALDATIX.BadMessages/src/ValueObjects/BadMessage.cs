/*
 * Mutable holder for a bad message. Storage fills path, name, description and transport fields
 * when loading, then fills timestamp, type, id, sender and receiver from the folder date and the
 * XML.
 */
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Enums;
using System;

namespace DALDATIX.BadMessages.ValueObjects
{
    public class BadMessage : IBadMessage
    {
        public string FullMessagePath { get; set; }
        public string MessageName { get; set; }
        public string ErrorDescription { get; set; }
        public string TransportName { get; set; }
        public TransportType TransportType { get; set; }
        public DateTime Timestamp { get; set; }
        public MessageType MessageType { get; set; }
        public Guid MessageId { get; set; }
        public string Sender { get; set; }
        public string Receiver { get; set; }
    }
}
