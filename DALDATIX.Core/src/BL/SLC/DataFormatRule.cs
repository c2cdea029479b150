/*
 * Validates each string value of one document field against an optional data format and an
 * optional length limit, and reports failures through the error listener as a Russian and a Kazakh
 * message. Verify walks the field's non-empty values. For each one it first evaluates a predicate
 * that decides whether the rule applies to that value. It then runs CheckDataFormat, which
 * dispatches on the field's data type, with number and boolean values parsed before the format is
 * checked. Only values that pass the format check go on to CheckLength. ProcessError adds this
 * rule's own placeholders to the base message substitution.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.BL.SLC {
    public class DataFormatRule : Rule {
        /// <summary>
        /// Built from the time service resolved through the service locator when the rule instance
        /// is constructed, so the locator must already hold an ITimeService by then; each rule
        /// instance owns its own strategy.
        /// </summary>
        private readonly DataFormatValidationStrategy _validationStrategy = new DataFormatValidationStrategy(CoreServiceLocator.Instance.Get<ITimeService>());

        /// <summary>
        /// Expression text compiled in Verify by RuleService.CompilePredicateExpression; its result
        /// per value decides whether the rule applies.
        /// </summary>
        public string Predicate { get; set; }

        /// <summary>
        /// Compared with the value's length only when LengthOperator is also set; either one alone
        /// disables the length check.
        /// </summary>
        public int? Length { get; set; }

        public ComparisonOperator? LengthOperator { get; set; }

        /// <summary>
        /// Null means no format check: CheckDataFormat then passes every value without looking at
        /// the field's data type.
        /// </summary>
        public DataFormat? DataFormat { get; set; }

        /// <summary>
        /// Шаблон сообщения об ошибке
        /// </summary>
        public string ErrorTemplate { get; set; }

        /// <summary>
        /// Шаблон сообщения об ошибке на казахском языке
        /// </summary>
        public string ErrorTemplateKz { get; set; }

        /// <summary>
        /// Шаблон сообщения об ошибке при проверке длины
        /// </summary>
        public string LengthErrorTemplate { get; set; }

        /// <summary>
        /// Шаблон сообщения об ошибке при проверке длины на казахском языке
        /// </summary>
        public string LengthErrorTemplateKz { get; set; }

        public override RuleType Type {
            get { return RuleType.DataFormatRule; }
        }

        /// <summary>
        /// Compiled from Predicate with the document of the first Verify call that reaches a
        /// non-empty value, then reused for every later value and call on this instance.
        /// </summary>
        private LogicalExpressionFunction CompiledPredicate;

        // Проверяет данные по формату
        private bool? CheckDataFormat(string value, DocumentField documentField) {
            // With no format configured the type and format compatibility check below is skipped
            // too, so any data type passes here.
            if (DataFormat == null)
                return true;

            // The configured format must be one of those allowed for the field's data type;
            // otherwise the method throws instead of returning a result, because the rule itself
            // is set up inconsistently, not the value.
            var dataFormats = DataTypeUtils.GetDataFormats(documentField.DataType);
            if (!dataFormats.Contains(DataFormat))
                throw new Exception(
                    string.Format(
                        "Данное сочетание типа и формата не предусмотрено: {0}, {1}\rПоле: {2}",
                        DataTypeUtils.GetDescription(documentField.DataType, Language.Russian),
                        DataFormat.HasValue
                            ? DataFormatUtils.GetDescription(DataFormat.Value, Language.Russian)
                            : "не указано",
                        documentField.ID));

            // NUMBER and BOOLEAN parse the value before checking its format, TEXT and DATE only
            // check the format, and DIRECTORY, KATO_CITY and ANALYTICTYPE accept any value; any
            // other data type throws.
            switch (documentField.DataType) {
                case DALDATIX.Core.BL.SLC.DataType.NUMBER:
                    return CheckNumber(value, DataFormat);
                case DALDATIX.Core.BL.SLC.DataType.TEXT:
                    return CheckText(value, DataFormat);
                case DALDATIX.Core.BL.SLC.DataType.DIRECTORY:
                    return CheckDirectory(value, DataFormat);
                case DALDATIX.Core.BL.SLC.DataType.BOOLEAN:
                    return CheckBoolean(value, DataFormat);
                case DALDATIX.Core.BL.SLC.DataType.DATE:
                    return CheckDate(value, DataFormat);
                case DALDATIX.Core.BL.SLC.DataType.KATO_CITY:
                    return CheckKatoCity(value, DataFormat);
                case DALDATIX.Core.BL.SLC.DataType.ANALYTICTYPE:
                    return CheckAnalyticType(value, DataFormat);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        // Проверяет данные по длине
        private bool CheckLength(string value) {
            // Null or empty counts as length 0. Example: Length 10 with LE and the value "12345"
            // gives 5 <= 10, so the check passes; with GT it would fail.
            if (Length.HasValue && LengthOperator.HasValue) {
                var actualLength = string.IsNullOrEmpty(value) ? 0 : value.Length;
                switch (LengthOperator.Value) {
                    case ComparisonOperator.LT:
                        return actualLength < Length.Value;
                    case ComparisonOperator.GT:
                        return actualLength > Length.Value;
                    case ComparisonOperator.EQ:
                        return actualLength == Length.Value;
                    case ComparisonOperator.LE:
                        return actualLength <= Length.Value;
                    case ComparisonOperator.GE:
                        return actualLength >= Length.Value;
                    default:
                        throw new ArgumentOutOfRangeException("LengthOperator");
                }
            } else
                return true;
        }

        public override void Verify(IDocumentSLCAdaptor doc, ISLCErrorListener errorListener) {
            // Base-class gate; when it declines, no value is read or reported.
            if (!NeedPerform())
                return;

            // A field can hold several values, and each is checked and reported on its own
            // DocumentFieldValue.
            var sourceValues = doc.GetFieldValue(this.DocumentField);
            foreach (DocumentFieldValue sourceValue in sourceValues) {
                var value = sourceValue.Value;
                // Null or empty values are never checked, so this rule reports nothing for them.
                if (!string.IsNullOrEmpty(value)) {
                    //проверяем условие выполнимости правила
                    if (CompiledPredicate == null)
                        CompiledPredicate = RuleService.CompilePredicateExpression(Predicate, doc);
                    // Null means the predicate could not be evaluated for this value; that is
                    // reported with the generic localized SLCDataFormatRuleError text in both
                    // languages, while false just skips the value.
                    var complied = CompiledPredicate(doc, sourceValue);
                    if (complied == null) {
                        errorListener.SetError(sourceValue,
                            ProcessError(
                                LocExtension.ResolveLocalizedValue<RequirementRule>("SLCDataFormatRuleError",
                                    CultureInfo.GetCultureInfo("ru-RU")), doc, sourceValue, Language.Russian),
                            ProcessError(
                                LocExtension.ResolveLocalizedValue<RequirementRule>("SLCDataFormatRuleError",
                                    CultureInfo.GetCultureInfo("kk")), doc, sourceValue, Language.Kazakh));
                        continue;
                    }
                    if (!complied.Value)
                        continue;

                    //производим проверку типа данных и формата данных
                    var resultOfTypeCheck = CheckDataFormat(value, this.DocumentField);
                    // Null comes from CheckBoolean when conversion throws; it is reported with the
                    // same templates as a plain format failure.
                    if (resultOfTypeCheck == null) {
                        errorListener.SetError(sourceValue,
                            ProcessError(ErrorTemplate, doc, sourceValue, Language.Russian),
                            ProcessError(ErrorTemplateKz, doc, sourceValue, Language.Kazakh));
                        continue;
                    }

                    // The length check runs only after the format check passes, so a value gets at
                    // most one error from this rule.
                    if (!resultOfTypeCheck.Value) {
                        errorListener.SetError(sourceValue,
                            ProcessError(ErrorTemplate, doc, sourceValue, Language.Russian),
                            ProcessError(ErrorTemplateKz, doc, sourceValue, Language.Kazakh));
                    } else {
                        //производим проверку длины строки
                        bool? resultOdDataLengthCheck = CheckLength(value);
                        // A length failure is reported with the separate length templates, whose
                        // placeholders are filled by ProcessError.
                        if (resultOdDataLengthCheck == null || !resultOdDataLengthCheck.Value) {
                            errorListener.SetError(sourceValue,
                                ProcessError(LengthErrorTemplate, doc, sourceValue, Language.Russian),
                                ProcessError(LengthErrorTemplateKz, doc, sourceValue, Language.Kazakh));
                        }
                    }
                }
            }
        }

        public override void Apply(IDocumentSLCAdaptor doc, IEditableDocument editableDocument) {
            throw new NotSupportedException(
                "Метод служит для присваивания значений вычисляемым полям, а это правило не должно ничего вычислять");
        }

        /// <summary>
        /// Base substitutions run first, then this rule's placeholders are bound as delegates
        /// passed to ErrorTemplateBinding; unset values become empty strings. Example: with Length
        /// 10, "{Length}" becomes "10", and "{LengthOperator}" becomes the operator's description
        /// in the requested language.
        /// </summary>
        protected override string ProcessError(string error, IDocumentSLCAdaptor doc, DocumentFieldValue processContext, Language language) {
            error = base.ProcessError(error, doc, processContext, language);

            var bindings = new Dictionary<string, Func<string>> {
                {"{Length}", () => Length.HasValue ? Length.Value.ToString() : ""},
                {"{LengthOperator}", () => LengthOperator.HasValue ? ComparisonOperatorUtils.GetDescription(LengthOperator.Value, language) : ""},
                {"{DataFormat}", () => DataFormat.HasValue ? DataFormatUtils.GetDescription(DataFormat.Value, language) : ""}
            };
            error = ErrorTemplateBinding(error, bindings);

            return error;
        }

        /// <summary>
        /// Checks the raw string, not a parsed value, by mapping the configured format to the
        /// matching method on the validation strategy; a missing format passes and an unlisted enum
        /// value throws.
        /// </summary>
        private bool IsValidFormat(string value, DataFormat? dataFormat) {
            if (!dataFormat.HasValue)
                return true;

            switch (dataFormat.Value) {
                case Core.BL.SLC.DataFormat.DATE:
                    return _validationStrategy.CheckDate(value);
                case Core.BL.SLC.DataFormat.DATETIME:
                    return _validationStrategy.CheckDateWithTime(value);
                case Core.BL.SLC.DataFormat.EMAIL:
                    return _validationStrategy.CheckEmail(value);
                case Core.BL.SLC.DataFormat.IIN:
                    return _validationStrategy.CheckIIN(value);
                case Core.BL.SLC.DataFormat.BIN:
                    return _validationStrategy.CheckBIN(value);
                case Core.BL.SLC.DataFormat.RNN:
                    return _validationStrategy.CheckRNN(value);
                case Core.BL.SLC.DataFormat.BIK:
                    return _validationStrategy.CheckBIK(value);
                case Core.BL.SLC.DataFormat.DIGITS:
                    return _validationStrategy.CheckDigits(value);
                case Core.BL.SLC.DataFormat.MONEY:
                    return _validationStrategy.CheckMoney(value);
                case Core.BL.SLC.DataFormat.UI:
                    return _validationStrategy.CheckUi(value);
                case Core.BL.SLC.DataFormat.GUID:
                    return _validationStrategy.CheckGuid(value);
                case Core.BL.SLC.DataFormat.PERSON_NAME:
                    return _validationStrategy.CheckPersonName(value);
                case Core.BL.SLC.DataFormat.PHONE:
                    return _validationStrategy.CheckPhone(value);
                case Core.BL.SLC.DataFormat.SFM_ID:
                    return _validationStrategy.CheckSfmID(value);
                case Core.BL.SLC.DataFormat.INTEGER :
                    return _validationStrategy.CheckInteger(value);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Accepts any value; a DataFormat that is set is still checked against the data type in
        /// CheckDataFormat, but never applied here.
        /// </summary>
        private bool CheckAnalyticType(string value, DataFormat? DataFormat) {
            return true;
        }

        private bool CheckKatoCity(string value, DataFormat? dataFormat) {
            return true;
        }

        private bool CheckDate(string value, DataFormat? dataFormat) {
            return IsValidFormat(value, dataFormat);
        }

        /// <summary>
        /// Returns null rather than false when the converter throws, which Verify treats like a
        /// format failure; a null conversion result fails, and otherwise the format check decides.
        /// </summary>
        private bool? CheckBoolean(string value, DataFormat? dataFormat) {
            bool? boolean = null;
            try {
                boolean = SLCDataConverter.StringToBoolean(value);
            } catch {
                return null;
            }
            return boolean != null && IsValidFormat(value, dataFormat);
        }

        private bool CheckDirectory(string value, DataFormat? dataFormat) {
            return true;
        }

        private bool CheckText(string value, DataFormat? dataFormat) {
            return IsValidFormat(value, dataFormat);
        }

        /// <summary>
        /// A converter exception is swallowed and leaves number null, so unparseable input yields
        /// false rather than null; the format check then runs on the original string.
        /// </summary>
        private bool CheckNumber(string value, DataFormat? dataFormat) {
            decimal? number = null;
            try {
                number = SLCDataConverter.StringToDecimal(value);
            } catch {

            }
            return number != null && IsValidFormat(value, dataFormat);
        }
    }
}
