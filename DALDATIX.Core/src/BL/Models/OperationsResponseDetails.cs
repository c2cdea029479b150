/*
 * Details of an operations response. It holds the request's GUID, request and response IDs, the
 * request's optional send date and details, a timestamp, user, description, SfmMainCode and the
 * list of operations.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.Core.BL.Models
{
	public class OperationsResponseDetails
	{
		public Guid RequestUUID { get; set; }
		public long RequestID { get; set; }
		public long ResponseID { get; set; }
		public DateTime? RequestSendDate { get; set; }
		public OperationsRequestDetails RequestDetails { get; set; }
		public DateTime Timestamp { get; set; }
		public String UserName { get; set; }
		public String Description { get; set; }
		public String SfmMainCode { get; set; }
		public List<OperationsResponseDataItem> Operations { get; set; }
	}
}
