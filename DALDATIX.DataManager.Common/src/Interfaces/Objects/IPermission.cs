/*
 * Permission node: an id, a PermissionType, an active flag, and a list of method types each with
 * its own flag. ChildPermission has the same interface, so permissions can nest into a chain.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IPermission
	{
        int Id { get; set; }
        PermissionType PermissionType { get; set; }
        bool IsActive { get; set; }
        List<IPermissionMethodsType> MethodsType { get; set; }
        IPermission ChildPermission { get; set; }
    }
}
