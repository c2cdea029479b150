/*
 * Lists the kinds of document checking rules, each with a localization key for its display name.
 */
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
	/// <summary>
	/// The explicit values 0 through 6 are contiguous. Keys follow "RuleType.&lt;member&gt;", so
	/// adding a member needs a matching resource entry for its text.
	/// </summary>
	public enum RuleType
	{
		[LocalizedDescription("RuleType.RequirementRule")]  RequirementRule      = 0x00,
		[LocalizedDescription("RuleType.DataFormatRule")]   DataFormatRule       = 0x01,
		[LocalizedDescription("RuleType.NumericValueRule")] NumericValueRule     = 0x02,
		[LocalizedDescription("RuleType.CompareValueRule")] CompareValueRule     = 0x03,
		[LocalizedDescription("RuleType.AssignValueRule")]  AssignValueRule      = 0x04,
        [LocalizedDescription("RuleType.BooleanValueRule")] BooleanValueRule     = 0x05,
        [LocalizedDescription("RuleType.DirectoryValueRule")] DirectoryValueRule = 0x06
	}
}
