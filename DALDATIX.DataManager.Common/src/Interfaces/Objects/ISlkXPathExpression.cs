/*
 * Named expression with an integer Id and an optional DataType code.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ISlkXPathExpression
	{
        int Id { get; set; }
        string Name { get; set; }
        int? DataType { get; set; }
    }
}
