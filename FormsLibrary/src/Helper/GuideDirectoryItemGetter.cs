/*
 * Takes a StaticDirectoryType and returns an IStaticDirectoryItem list, the same shape as
 * GuideDirectoryItemListGetter.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IStaticDirectoryItem> GuideDirectoryItemGetter(StaticDirectoryType guideType);
}
