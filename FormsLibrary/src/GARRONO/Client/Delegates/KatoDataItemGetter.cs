/*
 * Callback signature: given an AteType plus nullable lang and id, it returns an
 * IStaticDirectoryItem list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace GARRONO.Client.Delegates
{
	public delegate List<IStaticDirectoryItem> KatoDataItemGetter(AteType type, int? lang, int? id);
}
