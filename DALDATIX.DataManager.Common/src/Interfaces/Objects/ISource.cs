/*
 * Groups a source's short data and type, its full connection string, an integer status and file
 * options from IFileOpenInformations.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ISource
	{
		ISourceShortData SourceShortData { get; set; }
		ISourceType SourceType { get; set; }
		IFullConnectionString FullConnectionString { get; set; }
		int Status { get; set; }
        IFileOpenInformations FileOptions { get; set; }
	}
}
