/*
 * Extends IModuleLog with a procedure, its parameters, a module name and an action value.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IUserLog : IModuleLog
	{
		string Proc { get; set; }
		string ProcParams { get; set; }
		string ModuleName { get; set; }
		string ActionValue { get; set; }
	}
}
