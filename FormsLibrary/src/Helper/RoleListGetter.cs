/*
 * Parameterless callback that returns a list of IRole objects.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IRole> RoleListGetter();
}
