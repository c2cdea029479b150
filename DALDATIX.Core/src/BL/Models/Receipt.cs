/*
 * Receipt record: a parent ID, an optional Fm2FormID, a message type, an optional timestamp, a
 * recipient and the receipt XML as text.
 */
using System;

namespace DALDATIX.Core.BL.Models
{
	public class Receipt
	{
		public Int64 ParentID { get; set; }
		public Int64? Fm2FormID { get; set; }
		public String MessageType { get; set; }
		public DateTime? Timestamp { get; set; }
		public String Recipient { get; set; }
		public String Xml { get; set; }
	}
}
