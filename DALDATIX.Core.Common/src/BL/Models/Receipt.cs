/*
 * Base class for outgoing receipts. The constructor fixes the receipt type, the reject flag and
 * the receive date, and derived classes fill MessageBody, DocumentIdentifier, Recipient and
 * MessageID.
 */
using System;

using System.Xml.Linq;

namespace DALDATIX.Core.Common.BL.Models
{
    public class Receipt
    {
        /// <summary>
        /// timeStamp becomes ReceiveDate, and this is the only place that property is set.
        /// </summary>
        public Receipt(ReceiptType receiptType, bool isReject, DateTime? timeStamp)
        {
            ReceiptType = receiptType;
            IsReject = isReject;
            ReceiveDate = timeStamp;
        }

        public long ID { get; set; }

        public int Version { get; set; }

        public string DocumentIdentifier { get; set; }

        public DateTime? ReceiveDate { get; private set; }

        public DateTime? SendDate { get; set; }

        public string SourceName { get; set; }

        public long MessageID { get; set; }

        public string Recipient { get; set; }

        public ReceiptType ReceiptType { get; private set; }

        public ReceiptStatus Status { get; set; }

        public XDocument MessageBody { get; set; }

        public bool IsReject { get; private set; }
    }
}
