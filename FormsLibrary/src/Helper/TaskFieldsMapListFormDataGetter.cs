/*
 * Takes an ITaskShortData and returns an ITaskFieldsMap list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<ITaskFieldsMap> TaskFieldsMapListFormDataGetter(ITaskShortData task);

}
