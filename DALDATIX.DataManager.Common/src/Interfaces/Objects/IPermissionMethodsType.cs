/*
 * Integer method type with its own IsActive flag, listed under IPermission.MethodsType.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IPermissionMethodsType
	{
        int Type { get; set; }
        bool IsActive { get; set; }
    }
}
