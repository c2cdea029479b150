namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Linq.Expressions;

    using DALDATIX.Core.BL.SLC;
    using DataType = DALDATIX.Core.BL.SLC.DataType;
    using DALDATIX.Core.Common;
    using DALDATIX.Core.DAL;
    using DALDATIX.Core.PL.Utils;
    using DALDATIX.Core.PL.Views;
    using DALDATIX.Core.PL.Views.SLCRulesEditor;
    using DALDATIX.Core.Properties;

    /// <summary>
    /// Модель для представления для правила "Сравнение значения реквизита с другим значением" 
    /// документа в SLC компилятора
    /// </summary>
    public class CompareValueRuleViewModel : RuleViewModel
    {
        #region Private Fields

        /// <summary>
        /// Правило "Сравнение значения реквизита с другим значением"  
        /// документа в SLC компилятора.
        /// </summary>
        private readonly CompareValueRule _rule;

        /// <summary>
        /// Шаблон ошибки.
        /// </summary>
        private string _errorTemplate;

        /// <summary>
        /// Шаблон ошибки КЗ.
        /// </summary>
        private string _errorTemplateKz;

        /// <summary>
        /// Оператор сравнения.
        /// </summary>
        private ComparisonOperator _operator;

        /// <summary>
        /// Предикат.
        /// </summary>
        private string _predicate;

        /// <summary>
        /// Поле с которым идет сравнение (пример).
        /// </summary>
        private DocumentField _sample;

        #endregion

        #region Constructors

        /// <summary>
        /// Инициализация представления модели. 
        /// </summary>
        /// <param name="rule">
        /// Правило "Сравнение значения реквизита с другим значением"  
        /// документа в SLC компилятора.
        /// </param>
        /// <param name="slcRulesEditorViewModel">
        /// The slc Rules Editor View Model.
        /// </param>
        /// <param name="envService">
        /// The env Service.
        /// </param>       
        public CompareValueRuleViewModel(CompareValueRule rule, SLCRulesEditorViewModel slcRulesEditorViewModel, EnvironmentService envService)
            : base(rule, slcRulesEditorViewModel)
        {
            // Load the editable values before the combo lists are built. Validation runs as each
            // property is assigned.
            _rule = rule;
            InternalRollback();

            var language = LocalizationService.Instance.GetLanguage(envService.Language);
            // There is no EmptyItem here, because Operator is a non-nullable enum. Its default
            // value 0 counts as a value, so Required always passes for it.
            OperatorValues = ComparisonOperatorUtils.GetComparisonOperators().
                Select(x => new ComboBoxHelpers<ComparisonOperator>.Item
                {
                    Value = x,
                    Text = ComparisonOperatorUtils.GetDescription(x, language)
                }).ToList();

            // Only fields whose DataType matches the edited field's type in the low 16 bits can be
            // offered. For example, with a DataType of 0x10003 the masked value is 0x0003, which
            // is then compared to Field.DataType. The bits above the low 16 are ignored on the
            // candidate side only.
            FieldsForSampleSelect = slcRulesEditorViewModel.Fields.Where(x => (x.DataType & (DataType)ushort.MaxValue) == Field.DataType).Select(
                x => new ComboBoxHelpers<DocumentField>.Item
                {
                    Value = x,
                    Text = language == Language.Kazakh ? x.NameKz : x.Name                    
                }).ToList();
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Получает представление доступных полей для выбора образца.
        /// </summary>
        public List<ComboBoxHelpers<DocumentField>.Item> FieldsForSampleSelect
        {
            get;
            private set;
        }

        /// <summary>
        /// Получает представление доступных операторов сравнения.
        /// </summary>
        public List<ComboBoxHelpers<ComparisonOperator>.Item> OperatorValues
        {
            get;
            private set;
        }

        /// <summary>
        /// Получает или задает поле с которым идет сравнения (пример).
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_DerivedValueRuleViewModel_Sample_RequiredValidator")]
        public DocumentField Sample
        {
            get
            {
                return _sample;
            }
            set
            {
                Set(() => Sample, ref _sample, value);
                ValidateProperty(value, "Sample");
            }
        }

        /// <summary>
        /// Получает или задает оператор сравнения.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_DerivedValueRuleViewModel_Operator_RequiredValidator")]
        public ComparisonOperator Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                Set(() => Operator, ref _operator, value);
                ValidateProperty(value, "Operator");
            }
        }

        /// <summary>
        /// Получает или задает предикат.
        /// </summary>
        [StringLength(1000, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator")]
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator")]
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
        /// Получает или задает шаблон ошибки.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator")]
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
        /// Получает или задает шаблон ошибки КЗ  
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator")]
        [StringLength(200, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator")]
        public string ErrorTemplateKz
        {
            get { return _errorTemplateKz; }
            set
            {
                Set(() => ErrorTemplateKz, ref _errorTemplateKz, value);
                ValidateProperty(value, "ErrorTemplateKz");
            }
        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Находит форму для текущего представления модели.
        /// </summary>
        /// <returns>
        /// Возвращает представления формы для текущей модели.
        /// </returns>
        public override XAMLContainerForm GetView()
        {
            var viewBuilder = CoreServiceLocator.Instance.Get<ViewBuilderService>();
            return viewBuilder.GetForm<CompareValueRuleControl>(this);
        }

        /// <summary>
        /// Применяет изменения для текущей модели представления.
        /// </summary>
        public override void Commit()
        {
            // The base commit runs first. After it, the edited values are written onto the rule,
            // and the rule changes only here.
            base.Commit();
            _rule.Sample = Sample;
            _rule.Operator = Operator;
            _rule.Predicate = Predicate;
            _rule.ErrorTemplate = ErrorTemplate;
            _rule.ErrorTemplateKz = ErrorTemplateKz;
        }

        /// <summary>
        /// Отменяет изменения для текущей модели представления.
        /// </summary>
        public override void Rollback()
        {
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
            // Sample is assigned before the lists are built. A stored Sample that no longer
            // matches the type filter will be missing from FieldsForSampleSelect.
            Sample = _rule.Sample;
            Operator = _rule.Operator;
            Predicate = _rule.Predicate;
            ErrorTemplate = _rule.ErrorTemplate;
            ErrorTemplateKz = _rule.ErrorTemplateKz;
        }
        #endregion        
    }
}
