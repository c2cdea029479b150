/*
 * Takes an AteType with a nullable lang and id, the same shape as KatoDataItemGetter.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> SFMDataFormAteDataItemGetter(AteType type, int? lang, int? id);
}
