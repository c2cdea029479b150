/*
 * One operation in a response: a decimal ID, an operation GUID, two optional dates, a status and a
 * reason.
 */
using System;

namespace DALDATIX.Core.BL.Models
{
	public class OperationsResponseDataItem
	{
		public decimal ID { get; set; }
		public Guid OperationId { get; set; }
		public DateTime? Timestamp { get; set; }
		public DateTime? TransactionDate { get; set; }
		public String Status { get; set; }
		public String Reason { get; set; }
	}
}
