/*
 * Checks each value of a document field against the value of a sample field read in the same
 * context. For equality operators it can also copy the sample value into the field. Verify and
 * Apply both walk doc.GetFieldValue(DocumentField) and first evaluate the predicate, which is
 * compiled on first use and cached in CompiledPredicate; then they call Check or SetValue. A null
 * predicate result is reported as an error by Verify but silently skipped by Apply. Every error is
 * rendered twice, in Russian and in Kazakh, and ProcessError fills in the sample value, its name
 * and the operator text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Правило сравнения значения поля документа со значением другого поля (образца)
    /// </summary>
    public class CompareValueRule : Rule
    {
        /// <summary>
        /// Поле-образец, значение которого берётся из того же контекста, что и проверяемое
        /// </summary>
        public DocumentField Sample { get; set; }

        /// <summary>
        /// Текст выражения для проверки применимости правила
        /// </summary>
        public string Predicate { get; set; }

        /// <summary>
        /// Оператор сравнения
        /// </summary>
        public ComparisonOperator Operator { get; set; }

        /// <summary>
        /// Шаблон описания ошибки
        /// </summary>
        public string ErrorTemplate { get; set; }

        /// <summary>
        /// Шаблон описания ошибки (на казахском)
        /// </summary>
        public string ErrorTemplateKz { get; set; }

        /// <summary>
        /// Built once, by the first ShouldApply call, from that call's document; it is never
        /// rebuilt, so a later change to Predicate has no effect once this is set.
        /// </summary>
        private LogicalExpressionFunction CompiledPredicate;

        public override RuleType Type
        {
            get { return RuleType.CompareValueRule; }
        }

        /// <summary>
        /// Compares as numbers or dates by the field's data type, otherwise as text; a value that
        /// fails to convert fails the rule. SE requires the value to equal the sample.
        /// </summary>
        protected bool Check(string value, string sample)
        {
            // SE compares the raw strings and treats null as empty: a null value and an empty
            // sample are equal, but "1.0" and "1" are not, because no numeric conversion is done.
            if (Operator == ComparisonOperator.SE)
                return string.Equals(value ?? string.Empty, sample ?? string.Empty);
            // For the ordered operators an empty sample leaves nothing to compare with, so the
            // rule passes.
            if (string.IsNullOrEmpty(sample))
                return true;

            int compare;
            try
            {
                switch (DocumentField.DataType)
                {
                    case DataType.NUMBER:
                        // Nullable.Compare sorts null before any number, so a null from
                        // StringToDecimal on the value side against a numeric sample gives a
                        // negative result, which satisfies LT and LE.
                        compare = Nullable.Compare(SLCDataConverter.StringToDecimal(value), SLCDataConverter.StringToDecimal(sample));
                        break;
                    case DataType.DATE:
                        compare = SLCDataConverter.StringToDateOrDateTime(value).CompareTo(SLCDataConverter.StringToDateOrDateTime(sample));
                        break;
                    default:
                        // Ordinal comparison is case-sensitive and goes by character code, so "B"
                        // sorts before "a".
                        compare = string.CompareOrdinal(value, sample);
                        break;
                }
            }
            catch
            {
                // Any exception thrown while converting either side becomes a failed check, which
                // Verify reports with ErrorTemplate instead of letting the exception escape.
                return false;
            }

            switch (Operator)
            {
                case ComparisonOperator.LT:
                    return compare < 0;
                case ComparisonOperator.GT:
                    return compare > 0;
                case ComparisonOperator.EQ:
                    return compare == 0;
                case ComparisonOperator.LE:
                    return compare <= 0;
                case ComparisonOperator.GE:
                    return compare >= 0;
                default:
                    // SE has already returned above, so only an operator value that the switch
                    // does not list reaches this point.
                    throw new ArgumentOutOfRangeException("Operator");
            }
        }

        protected bool? ShouldApply(IDocumentSLCAdaptor doc, DocumentFieldValue value)
        {
            // The document is used for compilation only on this first call; later calls reuse the
            // delegate with whatever document they receive.
            if (CompiledPredicate == null)
                CompiledPredicate = RuleService.CompilePredicateExpression(Predicate, doc);
            return CompiledPredicate(doc, value);
        }

        public override void Verify(IDocumentSLCAdaptor doc, ISLCErrorListener errorListener)
        {
            if (!NeedPerform())
                return;

            foreach (DocumentFieldValue value in doc.GetFieldValue(DocumentField))
            {
                // Blank values are skipped here, so this rule never reports an empty field.
                if (string.IsNullOrEmpty(value.Value))
                    continue;
                bool? shouldApply = ShouldApply(doc, value);
                if (shouldApply == null)
                {
                    // A null predicate result is not skipped: it produces the localized message
                    // "SLCDerivedValueRuleError", resolved for the ru-RU and kk cultures, instead
                    // of this rule's own templates.
                    errorListener.SetError(value, ProcessError("SLCDerivedValueRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("ru-RU")), doc, value, Language.Russian),
                                           ProcessError("SLCDerivedValueRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("kk")), doc, value, Language.Kazakh));
                }
                else if (shouldApply.Value && !Check(value.Value, doc.GetContextValue(value, Sample)))
                {
                    errorListener.SetError(value, ProcessError(ErrorTemplate, doc, value, Language.Russian),
                                           ProcessError(ErrorTemplateKz, doc, value, Language.Kazakh));
                }
            }
        }

        /// <summary>
        /// Only an equality gives one definite value, so only EQ (and SE in AssignValueRule) copy
        /// the sample's value into the field.
        /// </summary>
        public override void Apply(IDocumentSLCAdaptor doc, IEditableDocument editableDocument)
        {
            if (!NeedPerform())
                return;
            if (Operator != ComparisonOperator.EQ && Operator != ComparisonOperator.SE)
                return;

            // Unlike Verify, this loop does not skip empty values, so a blank field also receives
            // the sample's value; a null predicate result leaves the value untouched.
            foreach (DocumentFieldValue value in doc.GetFieldValue(DocumentField))
            {
                bool? shouldApply = ShouldApply(doc, value);
                if (shouldApply != null && shouldApply.Value)
                    editableDocument.SetValue(value, doc.GetContextValue(value, Sample));
            }
        }

        protected override string ProcessError(string error, IDocumentSLCAdaptor doc, DocumentFieldValue processContext, Language language)
        {
            // Base placeholders are substituted first, and this rule's own placeholders are filled
            // in afterwards.
            error = base.ProcessError(error, doc, processContext, language);

            // Each entry is a lambda, so a value is computed only when ErrorTemplateBinding
            // invokes it; {Sample.Name} uses NameKz for every language other than Russian.
            var errorVariablesMap = new Dictionary<string, Func<string>>
            {
                {"{Sample}", () => doc.GetContextValue(processContext, Sample)},
                {"{Sample.Name}", () => language == Language.Russian ? Sample.Name : Sample.NameKz},
                {"{Operator}", () => Operator.GetDescription(language)},
            };
            return ErrorTemplateBinding(error, errorVariablesMap);
        }
    }

    /// <summary>
    /// Правило присвоения полю значения поля-образца (оператор SE)
    /// </summary>
    public class AssignValueRule : CompareValueRule
    {
        public AssignValueRule()
        {
            // Fixing the operator to SE makes Check require exact string equality and lets Apply
            // copy the sample; all other behaviour is inherited, and the public setter can still
            // change the operator.
            Operator = ComparisonOperator.SE;
        }

        public override RuleType Type
        {
            get { return RuleType.AssignValueRule; }
        }
    }
}
