/*
 * Receipt subtype that adds the SfmName, the FM1 number and date, and the request time stamp; its
 * constructor passes the type, reject flag and time stamp straight to Receipt.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public class FM1AdditionalInfoReceipt : Receipt
    {
        public FM1AdditionalInfoReceipt(ReceiptType receiptType, bool isReject, DateTime? timeStamp)
            : base(receiptType, isReject, timeStamp)
        { }

        public string SfmName { get; set; }

        public long? FM1Number { get; set; }

        public DateTime? FM1Date { get; set; }

        public DateTime? RequestTimeStamp { get; set; }
    }
}
