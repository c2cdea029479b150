/*
 * Holds a list of permissions and returns one for a given PermissionType through Get.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IPermissionHelper
	{
		List<IPermission> Permissions { get; set; }
        IPermission Get(PermissionType permissionType);
	}
}
