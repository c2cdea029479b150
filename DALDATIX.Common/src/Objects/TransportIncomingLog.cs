/*
 * Mutable record for one incoming transport log entry; the id may be null and the status is a
 * plain integer.
 */
using System;

namespace DALDATIX.Common.Objects
{
    public class TransportIncomingLog
    {
        public long? Id { get; set; }
        
        public string Comment { get; set; }

        public DateTime ReceiveDate { get; set; }

        public String Sender { get; set; }

        public String Receiver { get; set; }

        public Int32 Status { get; set; }
    }
}
