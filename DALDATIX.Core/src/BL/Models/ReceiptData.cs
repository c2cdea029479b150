/*
 * Receipt data: version and document GUIDs, an Int64 original document identifier, an error code
 * and text, and the XML. The subclass declares OriginalDocumentIdentifier as a Guid, which hides
 * the Int64 one when the object is reached through the subclass type.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DALDATIX.Core.BL.Models
{
	public class ReceiptData
	{
		public Guid Version { get; set; }
		public Guid DocumentUniqueIdentifier { get; set; }
		public Int64 OriginalDocumentIdentifier { get; set; }
		public Int32 ErrorCode { get; set; }
		public String ErrorText { get; set; }
		public XDocument Document { get; set; }
	}

	public class ClientOperationsRequestReceiptData : ReceiptData
	{
		public Guid OriginalDocumentIdentifier { get; set; }
	}
}
