/*
 * Takes one IOrganizationShotInfo and returns a list of the same interface type.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
	public delegate List<IOrganizationShotInfo> OrganizationListGetter(IOrganizationShotInfo findeData);
}
