/*
 * Name and description of a source type, referenced from ISource.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ISourceType
	{
		string Name { get; set; }
		string Description { get; set; }
	}
}
