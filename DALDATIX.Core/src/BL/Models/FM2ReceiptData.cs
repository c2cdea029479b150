/*
 * Holds one receipt's version and identifiers, its error code and text, and the receipt itself as
 * an XDocument, with no logic.
 */
namespace DALDATIX.Core.BL.Models
{
    using System;
    using System.Xml.Linq;

    public class FM2ReceiptData
    {
        public Guid Version { get; set; }

        public Guid DocumentUniqueIdentifier { get; set; }

        public long OriginalDocumentIdentifier { get; set; }

        public int ErrorCode { get; set; }

        public string ErrorText { get; set; }

        public XDocument Document { get; set; }
    }
}
