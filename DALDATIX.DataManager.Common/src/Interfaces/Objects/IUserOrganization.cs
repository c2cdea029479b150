/*
 * Organisation node whose ParentId is nullable, so a node may have no parent.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IUserOrganization
	{
		long Id { get; set; }
		long? ParentId { get; set; }
		string Name { get; set; }
	}
}
