/*
 * Lists comparison operators, each an implicit value from LT = 0 through SE = 5.
 */
namespace DALDATIX.Core.BL.SLC
{
	public enum ComparisonOperator
	{
		LT, // <
		GT, // >
		EQ, // =
		LE, // <=
		GE,  // >=
		SE // Not null
	}
}
