/*
 * Pairs an integer Id with an untyped Control object and its untyped Value. It also carries a path
 * name for the control and a validation string.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IFormControl
	{
		int Id { get; set; }
		object Control { get; set; }
		object Value { get; set; }
		string PathNameControl { get; set; }
        string ValidationString { get; set; }
	}
}
