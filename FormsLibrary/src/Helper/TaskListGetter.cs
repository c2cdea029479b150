/*
 * Takes a TaskStatus and returns a list of ITaskShortData objects.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
	public delegate List<ITaskShortData> TaskListGetter(TaskStatus taskStatus);
}
