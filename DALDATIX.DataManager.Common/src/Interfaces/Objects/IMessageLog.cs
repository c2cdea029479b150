/*
 * Adds a StatusValue string to the user and host details of IModuleLog.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IMessageLog : IModuleLog
	{
		string StatusValue { get; set; }
	}
}
