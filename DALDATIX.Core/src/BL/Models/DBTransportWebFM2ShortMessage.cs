/*
 * Record with an ID, an FM2ID and creation and import timestamps. DebuggerDisplay shows all four
 * in the debugger.
 */
using System;

namespace DALDATIX.Core.BL.Models
{
	[System.Diagnostics.DebuggerDisplay("ID={ID}, FM2ID={FM2ID}, CreatedDate={CreatedDate}, ImportedDate={ImportedDate}")]
	public class DBTransportWebFM2ShortMessage
	{
		public long ID { get; set; }
		public long FM2ID { get; set; }
		public DateTime CreatedDate { get; set; }
		public DateTime ImportedDate { get; set; }
	}
}
