/*
 * Validator parameter: a name with an expression value and type, a start–end value pair and an
 * error text. Description and Type are nullable integers rather than text.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IXmlValidatorParams
	{
        string Name { get; set; }
        string ExpressionValue { get; set; }
        int? ExpressionType { get; set; }
        int? Description { get; set; }
        int? Type { get; set; }
        string ErrorDescription { get; set; }
        string StartValue { get; set; }
        string EndValue { get; set; }
	}
}
