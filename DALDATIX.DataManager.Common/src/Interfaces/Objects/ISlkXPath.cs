/*
 * Nullable param, expression and expression type codes with a ValueStart–ValueEnd pair of strings.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ISlkXPath
	{
        int? Param { get; set; }
        int? Expression { get; set; }
        int? ExpressionType { get; set; }
        string ValueStart { get; set; }
        string ValueEnd { get; set; }
	}
}
