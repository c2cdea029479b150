/*
 * Takes a StaticDirectoryStatus and returns an IStaticDirectoryItem list; GuideTypeListGetter
 * shares this signature.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IStaticDirectoryItem> GuideListGetter(StaticDirectoryStatus guidStatus);
}
