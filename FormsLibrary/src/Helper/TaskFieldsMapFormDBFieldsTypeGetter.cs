/*
 * Parameterless callback that returns an IStaticDirectoryItem list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> TaskFieldsMapFormDBFieldsTypeGetter();
}
