/*
 * Directory entry with a nullable ID and active status, a name and short name, and an IsDefault
 * flag.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IStaticDirectoryItem
	{
		int? ID { get; set; }
		string Name { get; set; }
		int? StatusActive { get; set; }
		bool IsDefault { get; set; }
		string ShortName { get; set; }
	}
}
