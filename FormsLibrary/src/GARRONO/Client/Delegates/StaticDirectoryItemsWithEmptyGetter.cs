/*
 * Callback signature that returns an IStaticDirectoryItem list from a StaticDirectoryType alone,
 * with no status argument.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace GARRONO.Client.Delegates
{
	public delegate List<IStaticDirectoryItem> StaticDirectoryItemsWithEmptyGetter(StaticDirectoryType type);
}
