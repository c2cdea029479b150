/*
 * Takes an AteType with a nullable lang and id; IPassportDataForm.KatoDataItemGetter holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryItem> KatoDataItemGetter(AteType type, int? lang, int? id);
}
