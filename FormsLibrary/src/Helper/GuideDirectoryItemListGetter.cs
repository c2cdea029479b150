/*
 * Same signature as GuideDirectoryItemGetter, yet a distinct type, so an instance of one does not
 * convert to the other.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> GuideDirectoryItemListGetter(StaticDirectoryType guideType);
}
