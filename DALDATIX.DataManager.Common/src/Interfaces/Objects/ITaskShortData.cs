/*
 * Task summary extended by ITask: id, name, description and source name, nullable last-error and
 * enabled flags, a priority, and last and next run dates.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ITaskShortData
	{
		int ID { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		string SourceName { get; set; }
		bool? IsLastError { get; set; }
		int? Priority { get; set; }
		bool? IsEnabled { get; set; }
		DateTime? DateLastRunWork { get; set; }
        DateTime? DateNextRunWork { get; set; }
	}	
}
