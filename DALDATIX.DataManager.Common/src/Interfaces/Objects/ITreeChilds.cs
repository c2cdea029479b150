/*
 * Tree edge linking ParentId to ChildId, with a value, an optional date and an integer Position.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ITreeChilds
	{
		long ParentId { get; set; }
		long ChildId { get; set; }
		string Value { get; set; }
		DateTime? Date { get; set; }
		int Position { get; set; }
	}
}
