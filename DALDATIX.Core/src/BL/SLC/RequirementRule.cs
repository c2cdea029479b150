using System;
using System.Collections.Generic;
using System.Globalization;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Правило проверки обязательности заполнения поля документа
    /// </summary>
    public class RequirementRule : Rule
    {
        /// <summary>
        /// Both predicates are compiled lazily, on first use, and then kept for later calls.
        /// </summary>
        private LogicalExpressionFunction MakesSenseCompiledPredicate;
        private LogicalExpressionFunction IsRequiredCompiledPredicate;

        /// <summary>
        /// Текст выражения для проверки наличия осмысленного заполнения поля
        /// <hint>Текст выражения для проверки наличия осмысленного заполнения поля</hint>
        /// <hintKz>Текст выражения для проверки наличия осмысленного заполнения поля</hintKz>
        /// </summary>
        public string MakesSensePredicate { get; set; }

        /// <summary>
        /// Текст выражения для проверки обязательности заполнения поля
        /// <hint>Текст выражения для проверки обязательности заполнения поля</hint>
        /// <hintKz>Текст выражения для проверки обязательности заполнения поля</hintKz>
        /// </summary>
        public string IsRequiredPredicate { get; set; }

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
        /// Шаблон описания ошибки с нелепым заполнением неосмысленногов поля
        /// <hint>Шаблон описания ошибки с нелепым заполнением неосмысленногов поля</hint>
        /// <hintKz>Шаблон описания ошибки с нелепым заполнением неосмысленногов поля</hintKz>
        /// </summary>
        public string NonsenseErrorTemplate { get; set; }

        /// <summary>
        /// Шаблон описания ошибки с нелепым заполнением неосмысленногов поля (на казахском)
        /// <hint>Шаблон описания ошибки с нелепым заполнением неосмысленногов поля (на казахском)</hint>
        /// <hintKz>Шаблон описания ошибки с нелепым заполнением неосмысленногов поля (на казахском)</hintKz>
        /// </summary>
        public string NonsenseErrorTemplateKz { get; set; }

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
            if (!NeedPerform())
                return;

            List<DocumentFieldValue> values = doc.GetFieldValue(DocumentField);
            foreach (DocumentFieldValue value in values)
            {
                if (MakesSenseCompiledPredicate == null)
                    MakesSenseCompiledPredicate = RuleService.CompilePredicateExpression(MakesSensePredicate, doc);
                string str = value.Value;
                bool? shouldApply = MakesSenseCompiledPredicate(doc, value);
                // An unevaluable predicate is itself reported as an error on the value.
                if (shouldApply == null)
                {
                    errorListener.SetError(
                        value, 
                        ProcessError("SLCMakesSenseRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("ru-RU")), doc, value, Language.Russian),
                        ProcessError("SLCMakesSenseRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("kk")), doc, value, Language.Kazakh)
                        );
                }
                else
                    if (shouldApply.Value)
                    {
                        if (IsRequiredCompiledPredicate == null)
                            IsRequiredCompiledPredicate = RuleService.CompilePredicateExpression(IsRequiredPredicate, doc);
                        bool? isRequired = IsRequiredCompiledPredicate(doc, value);
                        if (isRequired == null)
                        {
                            errorListener.SetError(
                                value, 
                                ProcessError("SLCRequirementRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("ru-RU")), doc, value, Language.Russian),
                                ProcessError("SLCRequirementRuleError".ResolveLocalizedValue<RequirementRule>(new CultureInfo("kk")), doc, value, Language.Kazakh)
                                );
                        }
                        else
                        {
                            // Only null or empty counts as missing; white space satisfies the
                            // requirement.
                            if (isRequired.Value && string.IsNullOrEmpty(str))
                            {
                                errorListener.SetError(
                                    value, 
                                    ProcessError(ErrorTemplate, doc, value, Language.Russian),
                                    ProcessError(ErrorTemplateKz, doc, value, Language.Kazakh)
                                );
                            }
                        }
                    }
                    else
                    {
                        // A field that does not apply must stay empty; any value in it gets the
                        // nonsense error.
                        if (!string.IsNullOrEmpty(str))
                        {
                            errorListener.SetError(
                                value, 
                                ProcessError(NonsenseErrorTemplate, doc, value, Language.Russian),
                                ProcessError(NonsenseErrorTemplateKz, doc, value, Language.Kazakh)
                                );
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
            List<DocumentFieldValue> values = doc.GetFieldValue(DocumentField);
            foreach (DocumentFieldValue value in values)
            {
                if (MakesSenseCompiledPredicate == null)
                    MakesSenseCompiledPredicate = RuleService.CompilePredicateExpression(MakesSensePredicate, doc);
                bool? shouldApply = MakesSenseCompiledPredicate(doc, value);
                // Unevaluable predicates leave the field's editor state unchanged while editing;
                // Verify reports them.
                if (shouldApply == null)
                    continue;
                if (shouldApply.Value)
                {
                    if (IsRequiredCompiledPredicate == null)
                        IsRequiredCompiledPredicate = RuleService.CompilePredicateExpression(IsRequiredPredicate, doc);
                    bool? isRequired = IsRequiredCompiledPredicate(doc, value);
                    if (isRequired == null)
                        continue;
                    // Shown before the required flag is kept, mirroring the hidden branch below.
                    editableDocument.SetRequired(value, isRequired.Value);
                    editableDocument.SetHidden(value, false);
                }
                else
                {
                    editableDocument.SetRequired(value, false);
                    editableDocument.SetHidden(value, true);
                    // Hiding a field that does not apply also clears its value, so Verify will not
                    // report it as filled.
                    editableDocument.SetValue(value, null);
                }
            }
        }

        /// <summary>
        /// Тип правила
        /// </summary>
        public override RuleType Type
        {
            get { return RuleType.RequirementRule; }
        }

        #endregion
    }
}
