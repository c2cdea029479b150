/*
 * Lookup pair of a nullable integer ID and a name.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IMessageTypeItem
	{
		int? ID { get; set; }
		string Name { get; set; }
	}
}
