/*
 * Base synchronization service whose two methods throw NotSupportedException unless a subclass
 * overrides them, together with result classes that count inserted and updated rows per data set.
 */
using System;

namespace DALDATIX.Core.DAL
{
	public class SynchronizationService
	{
		public virtual SyncNSIFromEIASResult SyncNSIFromEIAS()
		{
			throw new NotSupportedException();
		}

		public virtual SyncWebSFMFromGARRONOResult SyncWebSFMFromGARRONO()
		{
			throw new NotSupportedException();
		}

		public class SyncNSIFromEIASResult
		{
			public long Fm1InsertRowCount { get; set; }
			public long Fm1UpdateRowCount { get; set; }
			public long ATInsertRowCount { get; set; }
			public long ATUpdateRowCount { get; set; }
			public long ACInsertRowCount { get; set; }
			public long ACUpdateRowCount { get; set; }
		}

		/// <summary>
		/// Adds XSD and SLC insert and update counts to the six inherited counts.
		/// </summary>
		public class SyncWebSFMFromGARRONOResult : SyncNSIFromEIASResult
		{
			public long XsdInsertRowCount { get; set; }
			public long XsdUpdateRowCount { get; set; }
			public long SLCInsertRowCount { get; set; }
			public long SLCUpdateRowCount { get; set; }
		}
	}
}
