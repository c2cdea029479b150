/*
 * Task type code string with its description.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ITaskType
	{
		string Type { get; set; }
		string Description { get; set; }
	}
}
