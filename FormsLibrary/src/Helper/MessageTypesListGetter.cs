/*
 * Parameterless callback that returns an IMessageTypeItem list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IMessageTypeItem> MessageTypesListGetter();
}
