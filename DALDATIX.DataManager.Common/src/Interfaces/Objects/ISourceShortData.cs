/*
 * Name and description of a source, held by ISource.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ISourceShortData
	{
		string Name { get; set; }
		string Description { get; set; }
	}
}
