/*
 * Callback signature that returns an IStaticDirectoryItem list, given a StaticDirectoryType and a
 * StaticDirectoryStatus.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace GARRONO.Client.Delegates
{
	public delegate List<IStaticDirectoryItem> StaticDirectoryItemsGetter(StaticDirectoryType type, StaticDirectoryStatus status);
}
