/*
 * Details of an operations request: SfmMainCode and VelvazoName, a client ID and a name split into
 * three parts, a description, a decimal DaysCount, comments, a user name and an export date.
 */
using System;

namespace DALDATIX.Core.BL.Models
{
	public class OperationsRequestDetails
	{
		public String SfmMainCode { get; set; }
		public String VelvazoName { get; set; }
		public String ClientID { get; set; }
		public String ClientFirstName { get; set; }
		public String ClientLastName { get; set; }
		public String ClientMiddleName { get; set; }
		public String Description { get; set; }
		public decimal DaysCount { get; set; }
		public String Comments { get; set; }
		public String UserName { get; set; }
		public DateTime DateExported { get; set; }
	}
}
