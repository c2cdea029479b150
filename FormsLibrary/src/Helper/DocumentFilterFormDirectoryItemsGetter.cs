/*
 * Takes a StaticDirectoryType and returns an IStaticDirectoryItem list;
 * IDocumentFilterForm.DirectoryItemsGetter holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> DocumentFilterFormDirectoryItemsGetter(StaticDirectoryType type);
}
