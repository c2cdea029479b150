/*
 * Role with an integer ID, a name and a description.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IRole
	{
		int ID { get; set; }
		string Name { get; set; }
		string Description { get; set; }
	}
}
