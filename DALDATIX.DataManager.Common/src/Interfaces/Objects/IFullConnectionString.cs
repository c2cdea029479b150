/*
 * Combines an IConnectionParameter with a free-form string of additional connection parameters.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IFullConnectionString
	{
		IConnectionParameter ConnectionParameter { get; set; }
		string AdditionalConnectionParam { get; set; }
	}
}
