/*
 * Tree node with its own ID, its parent's ParentID, a name and a stored HasChilds flag.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IKATOItem
	{
		int ParentID { get; set; }
		int ID { get; set; }
		string Name { get; set; }
		bool HasChilds { get; set; }
	}
}
