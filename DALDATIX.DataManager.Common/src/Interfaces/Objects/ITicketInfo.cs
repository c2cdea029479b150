/*
 * Ticket record with a long ID, received and created dates, a CodeVELVAZO, status, version and
 * external id. It also holds an error code and name as strings, a work stage, a message type, and
 * sender and receiver strings.
 */
using System;
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ITicketInfo
    {
        long ID { get; set; }
        DateTime? ReceivedDate { get; set; }
        int? CodeVELVAZO { get; set; }
        DateTime? CreatedDate { get; set; }
        int? Status { get; set; }
        string Version { get; set; }
        string ExternalID { get; set; }
        string ErrorCode { get; set; }
        string ErrorName { get; set; }
        int? WorkStage { get; set; }
        int? MessageType { get; set; }
        string Sender { get; set; }
        string Receiver { get; set; }
    }
}
