/*
 * Carries the fields of an additional-info response as a plain message object typed by its
 * constructor; every property is a bare setter, and the status travels as an FM1Status value.
 */
using System;
using System.Xml.Linq;

namespace DALDATIX.Core.Common.BL.Models
{
    public class FM1AdditionalInfoResponse : Message
    {
        /// <summary>
        /// Always typed as an additional-info response.
        /// </summary>
        public FM1AdditionalInfoResponse()
            : base(MessageType.AdditionalInfoResponse)
        { }

        public string ParentDocumentIdentifier { get; set; }

        public long? FM1Number { get; set; }

        public DateTime? FM1Date { get; set; }

        public string SfmName { get; set; }

        public string Description { get; set; }

        public string Responsible { get; set; }

        public XDocument Xml { get; set; }

        /// <summary>
        /// Same name and type as the request's identifier; being a non-nullable decimal it reads as
        /// 0 until set.
        /// </summary>
        public decimal FM1AdditionalInfoRequestId { get; set; }

        public string Sender { get; set; }

        public string Receiver { get; set; }

        public string AttachmentData { get; set; }

        public string AttachmentSign { get; set; }

        public FM1Status RequestStatus { get; set; }
    }
}
