namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Linq.Expressions;

    using DALDATIX.Core.BL.SLC;
    using DALDATIX.Core.Common;
    using DALDATIX.Core.DAL;
    using DALDATIX.Core.PL.Utils;
    using DALDATIX.Core.PL.Views;
    using DALDATIX.Core.PL.Views.SLCRulesEditor;
    using DALDATIX.Core.Properties;

    /// <summary>
    /// Модель для представление для правила "Формат данных" документа в SLC компилятора.
    /// </summary>
    public class DataFormatRuleViewModel : RuleViewModel
    {
        #region Private Fields

        /// <summary>
        /// Правило Формат данных.
        /// </summary>
        private DataFormatRule _rule;

        /// <summary>
        /// Предикат.
        /// </summary>
        private string _predicate;

        /// <summary>
        /// Поддерживаемый в системе формат.
        /// </summary>
        private DataFormat? _dataFormat;

        /// <summary>
        /// Шаблон ошибки.
        /// </summary>
        private string _errorTemplate;

        /// <summary>
        /// Шаблон ошибки КЗ.
        /// </summary>
        private string _errorTemplateKz;

        /// <summary>
        /// Количество символов.
        /// </summary>
        private int? _length;

        /// <summary>
        /// Шаблон ошибки 'Количество символов'.
        /// </summary>
        private string _lengthErrorTemplate;

        /// <summary>
        /// Шаблон ошибки 'Количество символов' КЗ.
        /// </summary>
        private string _lengthErrorTemplateKz;

        /// <summary>
        /// Оператор сравнения количества символов.
        /// </summary>
        private ComparisonOperator? _lengthOperator;

        #endregion

        #region Constructors

        /// <summary>
        /// Инициализация представления модели.
        /// </summary>
        /// <param name="rule">
        /// Правило Формат данных.
        /// </param>
        /// <param name="slcRulesEditorViewModel">
        /// The slc Rules Editor View Model.
        /// </param>
        /// <param name="envService">
        /// The env Service.
        /// </param>
        public DataFormatRuleViewModel(DataFormatRule rule, SLCRulesEditorViewModel slcRulesEditorViewModel, EnvironmentService envService)
            : base(rule, slcRulesEditorViewModel)
        {
            _rule = rule;
            // InternalRollback assigns Length before DataFormat. While Length is null, DataFormat
            // is still null too, so Length's setter clears both length error templates. The rule's
            // own templates are assigned again afterwards, so nothing is lost.
            InternalRollback();

            var language = LocalizationService.Instance.GetLanguage(envService.Language);
            // A null entry from GetDataFormats becomes an EmptyItem, so the format combo can offer
            // "no format". The cross-check with Length depends on that choice being possible.
            AvailableDataFormats = DataTypeUtils.GetDataFormats(slcRulesEditorViewModel.SelectedField.DataType).
                Select(x =>
                        {
                            if (x == null)
                            {
                                return new ComboBoxHelpers<DataFormat?>.EmptyItem();
                            }

                            return new ComboBoxHelpers<DataFormat?>.Item
                            {
                                Value = x,
                                Text = DataFormatUtils.GetDescription(x.Value, language)
                            };
                        }).ToList();

            // The operator list has no null entry of its own. Inserting an EmptyItem at index 0
            // puts a "no operator" choice at the top, to match a null LengthOperator.
            LengthOperatorValues = ComparisonOperatorUtils.GetComparisonOperators().
                Select(x => new ComboBoxHelpers<ComparisonOperator?>.Item
                {
                    Value = x,
                    Text = ComparisonOperatorUtils.GetDescription(x, language)
                }).ToList();

            LengthOperatorValues.Insert(0, new ComboBoxHelpers<ComparisonOperator?>.EmptyItem());
        }

        #endregion

        #region Public Properties    

        /// <summary>
        /// Получает или задает количество символов.
        /// </summary>
        [Range(0, 65536, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_DataFormatRuleViewModel_Length_RangeValidator")]
        [CustomValidation(typeof(CustomValidator), "LengthOrDataFormatRequired")]
        public int? Length
        {
            get
            {
                return _length;
            }

            set
            {
                // Set raises PropertyChanged only when the value actually changes. The calls below
                // run on every assignment.
                Set(() => Length, ref _length, value);
                // The length templates are required only while Length has a value. Raising their
                // change notice lets the view re-run that conditional check.
                if (_length.HasValue)
                {                    
                    RaisePropertyChanged(() => LengthErrorTemplate);
                    RaisePropertyChanged(() => LengthErrorTemplateKz);
                }
                else
                {
                    // Clearing Length also clears both length templates. The rule never keeps a
                    // template without a length, and the templates run their own validation again
                    // through their setters.
                    LengthErrorTemplate = null;
                    LengthErrorTemplateKz = null;
                }

                // DataFormat is validated against Length through DataFormatOrLengthRequired.
                // Raising its change notice lets its error show or clear when Length changes.
                RaisePropertyChanged(() => DataFormat);
                ValidateProperty(value, "Length");
            }
        }

        /// <summary>
        /// Получает или задает оператор сравнения количества символов.
        /// </summary>
        [CustomValidation(typeof(CustomValidator), "LengthOperatorRequired")]
        public ComparisonOperator? LengthOperator
        {
            get
            {
                return _lengthOperator;
            }

            set
            {
                // Validity depends on Length, but setting Length does not validate this property
                // again. A stale error can stay until LengthOperator is assigned once more.
                Set(() => LengthOperator, ref _lengthOperator, value);
                ValidateProperty(value, "LengthOperator");
            }
        }

        /// <summary>
        /// Получает или задает предикат.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator")]
        [StringLength(1000, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator")]
        [CustomValidation(typeof(CommonValidators), "ExpressionCompiled")]
        public string Predicate
        {
            get { return _predicate; }
            set
            {
                Set(() => Predicate, ref _predicate, value);
                ValidateProperty(value, "Predicate");    
            }
        }

        /// <summary>
        /// Получает или задает поддерживаемый в системе формат.
        /// </summary>
        [CustomValidation(typeof(CustomValidator), "DataFormatOrLengthRequired")]
        public DataFormat? DataFormat
        {
            get
            {
                return _dataFormat;
            }

            set
            {
                // DataFormat mirrors Length. A value makes the format templates required, and null
                // clears them.
                Set(() => DataFormat, ref _dataFormat, value);
                if (_dataFormat.HasValue)
                {                    
                    RaisePropertyChanged(() => ErrorTemplate);
                    RaisePropertyChanged(() => ErrorTemplateKz);
                }
                else
                {
                    ErrorTemplate = null;
                    ErrorTemplateKz = null;
                }

                // Length is validated against DataFormat through LengthOrDataFormatRequired, so it
                // gets a change notice as well.
                RaisePropertyChanged(() => Length);
                ValidateProperty(value, "DataFormat");
            }
        }

        /// <summary>
        /// Получает или задает шаблон ошибки.
        /// </summary>
        [CustomValidation(typeof(CustomValidator), "DataFormatErrorTemplateRequired")]
        [StringLength(200, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator")]
        public string ErrorTemplate
        {
            get { return _errorTemplate; }
            set
            {
                Set(() => ErrorTemplate, ref _errorTemplate, value);
                ValidateProperty(value, "ErrorTemplate");        
            }
        } 

        /// <summary>
        /// Получает или задает шаблон ошибки КЗ. 
        /// </summary>
        [StringLength(200, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator")]
        [CustomValidation(typeof(CustomValidator), "DataFormatErrorTemplateRequired")]
        public string ErrorTemplateKz
        {
            get { return _errorTemplateKz; }
            set
            {
                Set(() => ErrorTemplateKz, ref _errorTemplateKz, value);
                ValidateProperty(value, "ErrorTemplateKz");    
            }
        }

        /// <summary>
        /// Получает или задает шаблон ошибки 'Количество символов'.
        /// </summary>
        [StringLength(200, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator")]
        [CustomValidation(typeof(CustomValidator), "LengthErrorTemplateRequired")]
        public string LengthErrorTemplate
        {
            get { return _lengthErrorTemplate; }
            set
            {
                Set(() => LengthErrorTemplate, ref _lengthErrorTemplate, value);
                ValidateProperty(value, "LengthErrorTemplate");    
            }
        }

        /// <summary>
        /// Получает или задает шаблон ошибки 'Количество символов' КЗ.
        /// </summary>
        [CustomValidation(typeof(CustomValidator), "LengthErrorTemplateRequired")]
        [StringLength(200, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator")]
        public string LengthErrorTemplateKz
        {
            get { return _lengthErrorTemplateKz; }
            set
            {
                Set(() => LengthErrorTemplateKz, ref _lengthErrorTemplateKz, value);
                ValidateProperty(value, "LengthErrorTemplateKz");    
            }
        }
        
        /// <summary>
        /// Получает представление доступных форматов.
        /// </summary>
        public List<ComboBoxHelpers<DataFormat?>.Item> AvailableDataFormats
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Получает представление операторов сравнения количества символов.
        /// </summary>
        public List<ComboBoxHelpers<ComparisonOperator?>.Item> LengthOperatorValues
        {
            get;
            private set;
        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Находит форму для текущего представления модели.
        /// </summary>
        /// <returns>
        /// Возвращает представление формы для текущей модели.
        /// </returns>
        public override XAMLContainerForm GetView()
        {
            var viewBuilder = CoreServiceLocator.Instance.Get<ViewBuilderService>();
            return viewBuilder.GetForm<DataFormatRuleControl>(this);
        }

        /// <summary>
        /// Применяет изменения для текущей модели представления.
        /// </summary>
        public override void Commit()
        {
            // The base commit runs first. After that, every edited value is copied onto the rule,
            // so the rule changes only here.
            base.Commit();
            _rule.Predicate = Predicate;
            _rule.Length = Length;
            _rule.LengthOperator = LengthOperator;
            _rule.DataFormat = DataFormat;
            _rule.ErrorTemplate = ErrorTemplate;
            _rule.ErrorTemplateKz = ErrorTemplateKz;
            _rule.LengthErrorTemplate = LengthErrorTemplate;
            _rule.LengthErrorTemplateKz = LengthErrorTemplateKz;
        }

        /// <summary>
        /// Отменяет изменения для текущей модели представления.
        /// </summary>
        public override void Rollback()
        {
            // InternalRollback reloads every value from the rule, so the view model again matches
            // the last committed state.
            base.Rollback();
            InternalRollback();
        }

        #endregion

        #region Private Methods       

        /// <summary>
        /// Восстанавливает значения текущей модели представления из правила.
        /// </summary>
        private void InternalRollback()
        {
            // The order matters. Length and DataFormat clear their templates when they are null,
            // so the templates have to be assigned after them.
            Predicate = _rule.Predicate;
            Length = _rule.Length;
            LengthOperator = _rule.LengthOperator;            
            DataFormat = _rule.DataFormat;
            ErrorTemplate = _rule.ErrorTemplate;
            ErrorTemplateKz = _rule.ErrorTemplateKz;
            LengthErrorTemplate = _rule.LengthErrorTemplate;
            LengthErrorTemplateKz = _rule.LengthErrorTemplateKz;
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Валидатор для данных
        /// </summary>
        public static class CustomValidator
        {
            /// <summary>
            /// Проверяет заполнен ли шаблон ошибки для поддерживаемого в системе формата.
            /// </summary>
            /// <param name="errorTemplate">
            /// Шаблон ошибки.
            /// </param>
            /// <param name="context">
            /// Контекст проверки.
            /// </param>
            /// <returns>
            /// Результат проверки.
            /// </returns>
            public static ValidationResult DataFormatErrorTemplateRequired(string errorTemplate, ValidationContext context)
            {
                // This check is only meaningful on a DataFormatRuleViewModel. Attached to any
                // other type, the cast throws InvalidCastException.
                var viewModel = (DataFormatRuleViewModel)context.ObjectInstance;
                // With no data format there is nothing to report, so an empty template passes.
                if (!viewModel.DataFormat.HasValue)
                {
                    return ValidationResult.Success;
                }

                // IsNullOrEmpty treats whitespace as filled, so a template of "   " passes.
                if (!String.IsNullOrEmpty(errorTemplate))
                {
                    return ValidationResult.Success;
                }

                // The member name is returned so the error binds to the property being checked,
                // either ErrorTemplate or ErrorTemplateKz.
                return new ValidationResult("SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator".ResolveLocalizedValue<DataFormatRuleViewModel>(), new[] { context.MemberName });
            }

            /// <summary>
            /// Проверяет заполнен ли шаблон ошибки для количества символов.
            /// </summary>
            /// <param name="errorTemplate">
            /// Шаблон ошибки.
            /// </param>
            /// <param name="context">
            /// Контекст проверки.
            /// </param>
            /// <returns>
            /// Результат проверки.
            /// </returns>
            public static ValidationResult LengthErrorTemplateRequired(string errorTemplate, ValidationContext context)
            {
                var viewModel = (DataFormatRuleViewModel)context.ObjectInstance;
                // With no Length set, the length templates are optional.
                if (!viewModel.Length.HasValue)
                {
                    return ValidationResult.Success;
                }

                if (!String.IsNullOrEmpty(errorTemplate))
                {
                    return ValidationResult.Success;
                }

                return new ValidationResult("SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator".ResolveLocalizedValue<DataFormatRuleViewModel>(), new[] { context.MemberName });
            }

            /// <summary>
            /// Проверяет заполнен ли оператор сравнения для количества символов.
            /// </summary>
            /// <param name="lengthOperator">
            /// Оператор сравнения для количества символов.
            /// </param>
            /// <param name="context">
            /// Контекст проверки.
            /// </param>
            /// <returns>
            /// Результат проверки.
            /// </returns>
            public static ValidationResult LengthOperatorRequired(ComparisonOperator? lengthOperator, ValidationContext context)
            {
                var viewModel = (DataFormatRuleViewModel)context.ObjectInstance;
                // The operator is required only when there is a Length to compare against. Null
                // Length with null operator passes.
                if (!viewModel.Length.HasValue)
                {
                    return ValidationResult.Success;
                }

                if (!lengthOperator.HasValue)
                {                   
                    return new ValidationResult("SLCRulesEditor_RuleViewModel_LengthOperator_RequiredValidator".ResolveLocalizedValue<DataFormatRuleViewModel>(), new[] { context.MemberName });
                }

                return ValidationResult.Success;
            }

            /// <summary>
            /// Проверяет заполнены ли количество символов или формат данных.
            /// </summary>
            /// <param name="length">
            /// Количество символов.
            /// </param>
            /// <param name="context">
            /// Контекст проверки.
            /// </param>
            /// <returns>
            /// Результат проверки.
            /// </returns>
            public static ValidationResult LengthOrDataFormatRequired(int? length, ValidationContext context)
            {
                // This method and DataFormatOrLengthRequired apply the same rule, one from each
                // side. An error appears on both Length and DataFormat only when both are null.
                var viewModel = (DataFormatRuleViewModel)context.ObjectInstance;
                if (!length.HasValue)
                {
                    if (!viewModel.DataFormat.HasValue)
                    {
                        return new ValidationResult("SLCRulesEditor_RuleViewModel_LengthOrDataFormat_RequiredValidator".ResolveLocalizedValue<DataFormatRuleViewModel>(), new[] { context.MemberName });
                    }
                }

                return ValidationResult.Success;
            }

            /// <summary>
            /// Проверяет заполнены ли количество символов или формат данных.
            /// </summary>
            /// <param name="dataFormat">
            /// Поддерживаемый в системе формат.
            /// </param>
            /// <param name="context">
            /// Контекст проверки.
            /// </param>
            /// <returns>
            /// Результат проверки.
            /// </returns>
            public static ValidationResult DataFormatOrLengthRequired(DataFormat? dataFormat, ValidationContext context)
            {
                var viewModel = (DataFormatRuleViewModel)context.ObjectInstance;
                if (!viewModel.Length.HasValue)
                {
                    if (!dataFormat.HasValue)
                    {
                        return new ValidationResult("SLCRulesEditor_RuleViewModel_LengthOrDataFormat_RequiredValidator".ResolveLocalizedValue<DataFormatRuleViewModel>(), new[] { context.MemberName });
                    }
                }

                return ValidationResult.Success;
            }
        }
        #endregion
    }
}
