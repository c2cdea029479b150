/*
 * Gives each RuleType a localized description through the LocalizedDescriptionAttribute on its
 * enum member, and builds the Rule subclass that matches a type, so a stored rule type can be
 * turned back into a rule object.
 */
using System;
using System.Linq;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
	public static class RuleTypeUtils
	{
		public static string GetDescription(this RuleType ruleType, Language lang)
		{
			// ToString of a value with no named member gives its number, so (RuleType)999 yields
			// "999", which matches no member and throws.
			var attachment = typeof(RuleType).GetMember(ruleType.ToString()).FirstOrDefault();
			if (attachment == null)
				throw new ArgumentOutOfRangeException("ruleType");

			var descAttr = LocalizedDescriptionAttribute.GetAttribute(attachment);
			if (descAttr == null)
				throw new ArgumentException(String.Format("Не найден аттрибут LocalizedDescriptionAttribute для '{0}'", ruleType));

			switch (lang)
			{
				case Language.Russian:
					return descAttr.Description;
				case Language.Kazakh:
					return descAttr.DescriptionKz;
				default:
					throw new ArgumentOutOfRangeException("lang");
			}

		}

		public static Rule CreateInstance(this RuleType ruleType)
		{
			// Each of the seven handled types maps to its own class; a RuleType without a case
			// here cannot be created and throws.
			switch (ruleType)
			{
				case RuleType.RequirementRule:
					return new RequirementRule();
				case RuleType.DataFormatRule:
					return new DataFormatRule();
				case RuleType.NumericValueRule:
					return new NumericValueRule();
				case RuleType.CompareValueRule:
					return new CompareValueRule();
				case RuleType.AssignValueRule:
					return new AssignValueRule();
				case RuleType.BooleanValueRule:
					return new BooleanValueRule();
				case RuleType.DirectoryValueRule:
					return new DirectoryValueRule();
				default:
					throw new ArgumentOutOfRangeException("ruleType");
			}
		}
	}
}
