/*
 * Checks and applies a numeric comparison rule on one document field. Verify parses each non-empty
 * value as a decimal, compares it with Sample using Operator, and reports Russian and Kazakh error
 * texts to the listener. Apply writes Sample into the matching values, but only when the operator
 * is EQ. Both gate each value on a predicate that is compiled from the Predicate text on first use
 * against the document passed in, then cached for later calls. A null predicate result is reported
 * as an error in Verify and skipped in Apply.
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
    /// Правило проверки числового ограничения для поля документа
    /// </summary>
    public class NumericValueRule : Rule
    {
        /// <summary>
        /// Значение для сравнения
        /// <hint>Значение для сравнения</hint>
        /// <hintKz>Значение для сравнения</hintKz>
        /// </summary>
        public decimal Sample { get; set; }

        /// <summary>
        /// Текст выражения для проверки применимости правила
        /// <hint>Текст выражения для проверки применимости правила</hint>
        /// <hintKz>Текст выражения для проверки применимости правила</hintKz>
        /// </summary>
        public string Predicate { get; set; }

        /// <summary>
        /// Оператор сравнения
        /// <hint>Оператор сравнения</hint>
        /// <hintKz>Оператор сравнения</hintKz>
        /// </summary>
        public ComparisonOperator Operator { get; set; }

        /// <summary>
        /// Шаблон описания ошибки
        /// <hint>Шаблон описания ошибки</hint>
        /// <hintKz>Шаблон описания ошибки</hintKz>
        /// </summary>
        public string ErrorTemplate { get; set; }

        /// <summary>
        /// Шаблон описания ошибки (на казахском)
        /// <hint>Шаблон описания ошибки (на казахском)</hint>
        /// <hintKz>Шаблон описания ошибки (на казахском)</hintKz>
        /// </summary>
        public string ErrorTemplateKz { get; set; }

        /// <summary>
        /// Null until the first Verify or Apply reaches a value; it is then reused for every later
        /// document.
        /// </summary>
        private LogicalExpressionFunction CompiledPredicate;

        /// <summary>
        /// A value that fails to convert counts as a violation; if the converter returns null,
        /// every lifted comparison yields false, so the value also fails.
        /// </summary>
        private bool Check(string value, decimal sample)
        {
            decimal? val;
            try
            {
                val = SLCDataConverter.StringToDecimal(value);
            }
            catch
            {
                return false;
            }
            switch (Operator)
            {
                case ComparisonOperator.LT:
                    return val < sample;
                case ComparisonOperator.GT:
                    return val > sample;
                case ComparisonOperator.EQ:
                    return val == sample;
                case ComparisonOperator.LE:
                    return val <= sample;
                case ComparisonOperator.GE:
                    return val >= sample;
                default:
                    // Any other operator value throws ArgumentOutOfRangeException, which Verify
                    // does not catch.
                    throw new ArgumentOutOfRangeException("Operator");
            }
        }

        #region Overrides of Rule

        /// <summary>
        /// Выполняет проверку документа по правилу
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <param name="errorListener">журнал ошибок</param>
        public override void Verify(
            IDocumentSLCAdaptor doc,
            ISLCErrorListener errorListener)
        {
            // Base-class gate; when it returns false the rule neither checks nor reports anything.
            if (!NeedPerform())
                return;

            List<DocumentFieldValue> values = doc.GetFieldValue(DocumentField);
            foreach (DocumentFieldValue value in values)
            {
                // Empty or null values are skipped, so for them the predicate is not evaluated and
                // no error is reported.
                if (!string.IsNullOrEmpty(value.Value))
                {
                    if (CompiledPredicate == null)
                        CompiledPredicate = RuleService.CompilePredicateExpression(Predicate, doc);
                    bool? shouldApply = CompiledPredicate(doc, value);
                    // A null result is reported with a fixed localized message rather than the
                    // rule's own templates.
                    if (shouldApply == null)
                    {
                        errorListener.SetError(value, ProcessError("SLCNumericValueRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("ru-RU")), doc, value, Language.Russian),
                                               ProcessError("SLCNumericValueRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("kk")), doc, value, Language.Kazakh));
                    }
                    else
                    {
                        if (shouldApply.Value)
                        {
                            // Reports ErrorTemplate texts only when the predicate is true and the
                            // comparison fails.
                            bool left = Check(value.Value, Sample);
                            if (!left)
                            {
                                errorListener.SetError(value, ProcessError(ErrorTemplate, doc, value, Language.Russian),
                                                       ProcessError(ErrorTemplateKz, doc, value, Language.Kazakh));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Выполняет применение правила к документу
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <param name="editableDocument">Редактируемый документ</param>
        public override void Apply(IDocumentSLCAdaptor doc, IEditableDocument editableDocument)
        {
            if (!NeedPerform())
                return;
            // Only an equality rule defines a single value that can be assigned.
            if (Operator != ComparisonOperator.EQ) return;
            List<DocumentFieldValue> values = doc.GetFieldValue(DocumentField);
            foreach (DocumentFieldValue value in values)
            {
                // Unlike Verify, the predicate is evaluated for every value, including empty ones.
                if (CompiledPredicate == null)
                    CompiledPredicate = RuleService.CompilePredicateExpression(Predicate, doc);
                bool? shouldApply = CompiledPredicate(doc, value);
                if (shouldApply != null && shouldApply.Value)
                {
                    // Invariant "F" gives two decimals with a '.' separator and no grouping: a
                    // Sample of 1234.5 is written as "1234.50".
                    editableDocument.SetValue(value, Sample.ToString("F", CultureInfo.InvariantCulture)); 
                }
            }
        }

        /// <summary>
        /// Тип правила
        /// </summary>
        public override RuleType Type
        {
            get { return RuleType.NumericValueRule; }
        }

        /// <summary>
        /// Runs the base template substitution first, then fills the rule-specific placeholders.
        /// </summary>
        protected override string ProcessError(string error, IDocumentSLCAdaptor doc, DocumentFieldValue processContext, Language language)
        {
            error = base.ProcessError(error, doc, processContext, language);

            // Sample is formatted with the invariant culture, and Operator is described in the
            // language being rendered.
            var errorVariablesMap = new Dictionary<string, Func<string>>
            {
                {"{Sample}", () => Sample.ToString("G", CultureInfo.InvariantCulture)},
                {"{Operator}", () => Operator.GetDescription(language)},
            };
            error = ErrorTemplateBinding(error, errorVariablesMap);
            return error;
        }

        #endregion
    }
}
