/*
 * Takes a StaticDirectoryStatus and returns an IStaticDirectoryElementItem list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IStaticDirectoryElementItem> GuideListElementGetter(StaticDirectoryStatus guidStatus);
}
