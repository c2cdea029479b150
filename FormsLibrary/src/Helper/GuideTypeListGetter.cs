/*
 * Same signature as GuideListGetter, though instances of the two types are not interchangeable.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IStaticDirectoryItem> GuideTypeListGetter(StaticDirectoryStatus guidStatus);
}
