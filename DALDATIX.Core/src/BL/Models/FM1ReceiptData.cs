/*
 * Receipt fields: version and document GUIDs, the original document's GUID held as a string, an
 * Int64 error code and name, the XML document and a receiver.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace DALDATIX.Core.BL.Models
{
	public class FM1ReceiptData
	{
		public Guid Version { get; set; }
		public Guid DocumentUniqueIdentifier { get; set; }
		public String OriginalDocumentGuid { get; set; }
		public Int64 ErrorCode { get; set; }
		public string ErrorName { get; set; }
		public XmlDocument Document { get; set; }
		public string Receiver { get; set; }
	}
}
