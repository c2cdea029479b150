/*
 * Declares PassportDataFormDirectoryItemGetter; IPassportDataForm has three getter properties of
 * this type.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> PassportDataFormDirectoryItemGetter();
}
