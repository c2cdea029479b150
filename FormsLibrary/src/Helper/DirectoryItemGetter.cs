/*
 * Parameterless callback that returns a List of IStaticDirectoryItem objects.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IStaticDirectoryItem> DirectoryItemGetter();
}
