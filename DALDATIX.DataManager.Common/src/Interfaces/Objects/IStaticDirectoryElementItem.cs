/*
 * Directory element with a nullable ID and active status, plus short and full names.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IStaticDirectoryElementItem
	{
		int? ID { get; set; }
		string ShortName { get; set; }
        string Name { get; set; }
        int? StatusActive { get; set; }
	}
}
