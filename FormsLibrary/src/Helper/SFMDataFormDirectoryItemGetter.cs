/*
 * Parameterless getter of IStaticDirectoryItem lists; ISFMDataForm has three properties of this
 * type.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> SFMDataFormDirectoryItemGetter();
}
