/*
 * Plain data object describing one ticket: its ID, received and created dates, status, version,
 * external ID, error code and name, work stage, message type, and the sender and receiver broker
 * numbers. Every member except ID can hold null.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    internal class TicketInfo : ITicketInfo
    {
        public long ID { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public int? CodeVELVAZO { get; set; }

        public DateTime? CreatedDate { get; set; }

        public int? Status { get; set; }

        public string Version { get; set; }

        public string ExternalID { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorName { get; set; }

        public int? WorkStage { get; set; }

        public int? MessageType { get; set; }

        /// <summary>
        /// Номер брокера-отправителя
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// Номер брокера-получателя
        /// </summary>
        public string Receiver { get; set; }
    }
}
