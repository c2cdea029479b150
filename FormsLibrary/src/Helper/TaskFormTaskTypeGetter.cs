/*
 * Parameterless callback that returns a list of ITaskType objects.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<ITaskType> TaskFormTaskTypeGetter();
}
