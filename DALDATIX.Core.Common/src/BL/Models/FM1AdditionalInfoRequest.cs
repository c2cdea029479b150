/*
 * Holds the fields of an additional-info request as a plain message object whose base type is
 * fixed by the constructor; no property is checked or derived, so callers fill and read each one
 * directly.
 */
using System;
using System.Xml.Linq;

namespace DALDATIX.Core.Common.BL.Models
{
    public class FM1AdditionalInfoRequest : Message
    {
        /// <summary>
        /// Always typed as an additional-info request.
        /// </summary>
        public FM1AdditionalInfoRequest()
            : base(MessageType.AdditionalInfoRequest)
        { }

        public string ParentDocumentIdentifier { get; set; }

        /// <summary>
        /// FM1Number, FM1Date and DaysCount are nullable, so an unset value stays null rather than
        /// zero or the minimum date.
        /// </summary>
        public long? FM1Number { get; set; }
            
        public DateTime? FM1Date { get; set; }

        public string OperationNumber { get; set; }

        public string Description { get; set; }

        public long? DaysCount { get; set; }

        public string Issuer { get; set; }

        public string Department { get; set; }

        public XDocument Xml { get; set; }

        public decimal FM1AdditionalInfoRequestId { get; set; }

        public string Sender { get; set; }

        public string Receiver { get; set; }

        public decimal AppealParentID { get; set; }

        public string AttachmentData { get; set; }

        public string AttachmentSign { get; set; }
    }
}
