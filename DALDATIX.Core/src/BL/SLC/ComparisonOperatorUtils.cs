/*
 * Maps each comparison operator to the symbol shown to users and lists all five operators in a
 * fixed order.
 */
using System;
using DALDATIX.Core.Common;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
	public static class ComparisonOperatorUtils
	{
		public static String GetDescription(this ComparisonOperator _operator, Language lang)
		{
			// The language argument is not used; an operator outside these five cases throws.
			switch (_operator)
			{
				case ComparisonOperator.LT:
					return "<";
				case ComparisonOperator.GT:
					return ">";
				case ComparisonOperator.EQ:
					return "=";
				case ComparisonOperator.LE:
					return "≤";
				case ComparisonOperator.GE:
					return "≥";
			}
			throw new ArgumentOutOfRangeException();
		}

		public static ComparisonOperator[] GetComparisonOperators()
		{
			// A new array is built on every call.
			return new[]
			{
				ComparisonOperator.LE,
				ComparisonOperator.LT,
				ComparisonOperator.EQ,
				ComparisonOperator.GE,
				ComparisonOperator.GT
			};
		}
	}
}
