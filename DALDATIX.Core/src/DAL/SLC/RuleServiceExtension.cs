/*
 * Copies a business-layer Rule into Entity Framework row objects. One overload fills the common
 * SLK_RULE row, and each other overload fills the row for one rule subtype, linked back to it
 * through RULE_ID. Each subtype overload casts the rule and returns without writing when the cast
 * fails or the target row is null. Booleans are stored as shorts 1 or 0, and enums as their member
 * names through the "G" format.
 */
using System;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.DAL.EF.SLC;

namespace DALDATIX.Core.DAL.SLC
{
    internal static class RuleServiceExtension
    {
        /// <summary>
        /// Only a null result is guarded. r, r.DocumentField and r.DocumentVersion are dereferenced
        /// directly, so they must be non-null.
        /// </summary>
        public static void ToDB(this Rule r, SLK_RULE result)
        {
            if (result == null)
                return;

            result.ID = r.ID;
            result.DESCRIPTION = r.Description;
            result.DOCUMENT_FIELD_ID = r.DocumentField.ID;
            // Each flag maps true to 1 and false to 0, so a disabled rule stores IS_ENABLED = 0.
            result.IS_ENABLED = (short) (r.IsEnabled ? 1 : 0);
            result.SYNC_WITH_ARM_GARRONO = (short) (r.IsApplicableForARMKFM ? 1 : 0);
            result.SYNC_WITH_ARM_SFM = (short) (r.IsApplicableForARMSFM ? 1 : 0);
            result.SYNC_WITH_WEB_SFM = (short) (r.IsApplicableForWebSFM ? 1 : 0);
            // The version is formatted with "D" and then upper-cased before it is stored.
            result.VERSIONCODE = r.DocumentVersion.ToString("D").ToUpper();
        }

        public static void ToDB(this Rule rule, SLK_RULE_BOOLEANVALUE result)
        {
            // "as" yields null for any other Rule subtype, and the guard below then leaves the row
            // untouched.
            var r = rule as BooleanValueRule;

            if (r == null || result == null)
                return;

            result.RULE_ID = r.ID;
            result.ERROR_TEMPLATE = r.ErrorTemplate;
            result.ERROR_TEMPLATE_KZ = r.ErrorTemplateKz;
            result.EXPRESSION = r.Expression;
        }

        public static void ToDB(this Rule rule, SLK_RULE_DATAFORMAT result)
        {
            var r = rule as DataFormatRule;

            if (r == null || result == null)
                return;

            result.RULE_ID = r.ID;
            result.ERROR_TEMPLATE = r.ErrorTemplate;
            result.ERROR_TEMPLATE_KZ = r.ErrorTemplateKz;
            result.PREDICATE = r.Predicate;
            // A null enum stays null. Otherwise "G" writes the member name rather than the number.
            result.DATA_FORMAT = r.DataFormat == null ? null : r.DataFormat.Value.ToString("G");
            // The nullable length is widened to decimal? and a null value is kept as null.
            result.LENGTH = r.Length == null ? (decimal?) null : r.Length.Value;
            result.LENGTH_ERROR_TEMPLATE = r.LengthErrorTemplate;
            result.LENGTH_ERROR_TEMPLATE_KZ = r.LengthErrorTemplateKz;
            result.LENGTH_OPERATOR = r.LengthOperator == null ? null : r.LengthOperator.Value.ToString("G");
        }

        public static void ToDB(this Rule rule, SLK_RULE_DERIVEDVALUE result)
        {
            // This row is filled from a CompareValueRule. Sample is read without a null check, so
            // it must be set.
            var r = rule as CompareValueRule;
            
            if (r == null || result == null)
                return;

            result.RULE_ID = r.ID;
            result.ERROR_TEMPLATE = r.ErrorTemplate;
            result.ERROR_TEMPLATE_KZ = r.ErrorTemplateKz;
            result.OPERATOR = r.Operator.ToString("G");
            result.PREDICATE = r.Predicate;
            result.SAMPLE_FIELD_ID = r.Sample.ID;
            // Here the version code uses plain ToString() before upper-casing, not the "D" format
            // used for the main rule row.
            result.SAMPLE_VERSIONCODE = r.Sample.MessageVersionCode.ToString().ToUpper();
        }

        public static void ToDB(this Rule rule, SLK_RULE_DIRECTORYVALUE result)
        {
            var r = rule as DirectoryValueRule;
            
            if (r == null || result == null)
                return;

            result.RULE_ID = r.ID;
            result.CHILD_ERROR_TEMPLATE = r.ChildDirectoryValueErrorTemplate;
            result.CHILD_ERROR_TEMPLATE_KZ = r.ChildDirectoryValueErrorTemplateKz;
            result.ERROR_TEMPLATE = r.DirectoryValueErrorTemplate;
            result.ERROR_TEMPLATE_KZ = r.DirectoryValueErrorTemplateKz;
            // Parent is optional. When it is absent, both parent columns are written as null
            // together.
            result.PARENT_FIELD_ID = r.Parent == null ? null : r.Parent.ID;
            result.PARENT_VERSIONCODE = r.Parent == null ? null : r.Parent.MessageVersionCode.ToString().ToUpper();
        }

        public static void ToDB(this Rule rule, SLK_RULE_NUMERICVALUE result)
        {
            var r = rule as NumericValueRule;

            if (r == null || result == null)
                return;

            result.RULE_ID = r.ID;
            result.ERROR_TEMPLATE = r.ErrorTemplate;
            result.ERROR_TEMPLATE_KZ = r.ErrorTemplateKz;
            result.OPERATOR = r.Operator.ToString("G");
            result.PREDICATE = r.Predicate;
            // Sample is copied unchanged, with no formatting.
            result.SAMPLE = r.Sample;
        }

        public static void ToDB(this Rule rule, SLK_RULE_REQUIREMENT result)
        {
            var r = rule as RequirementRule;

            if (r == null || result == null)
                return;

            result.RULE_ID = r.ID;
            result.ERROR_TEMPLATE = r.ErrorTemplate;
            result.ERROR_TEMPLATE_KZ = r.ErrorTemplateKz;
            // The required and makes-sense predicates are stored separately, each with its own
            // error templates.
            result.IS_REQUIRED_PREDICATE = r.IsRequiredPredicate;
            result.MAKES_SENSE_PREDICATE = r.MakesSensePredicate;
            result.NON_SENSE_ERROR_TEMPLATE = r.NonsenseErrorTemplate;
            result.NON_SENSE_ERROR_TEMPLATE_KZ = r.NonsenseErrorTemplateKz;
        }
    }
}
