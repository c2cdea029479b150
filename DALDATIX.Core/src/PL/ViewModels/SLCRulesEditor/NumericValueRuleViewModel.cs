/*
 * Edits a numeric-value rule whose sample, comparison operator, predicate and two error templates
 * are held as working copies. Each setter stores and validates its value, Commit writes the values
 * to the rule after the base commit, and Rollback reloads them. The operator choices are built
 * once in the constructor, with descriptions in the environment's language.
 */
using System.ComponentModel.DataAnnotations;

namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
    using System.Collections.Generic;
    using System.Linq;

    using DALDATIX.Core.BL.SLC;
    using DALDATIX.Core.DAL;
    using DALDATIX.Core.Properties;
    using DALDATIX.Core.PL.Utils;
    using DALDATIX.Core.PL.Views;
    using DALDATIX.Core.PL.Views.SLCRulesEditor;

    public class NumericValueRuleViewModel : RuleViewModel
    {
        private string _errorTemplate;

        private string _errorTemplateKz;

        private ComparisonOperator _operator;

        private string _predicate;

        private decimal _sample;

        /// <summary>
        /// Rule holding the saved values; only Commit writes to it.
        /// </summary>
        private readonly NumericValueRule _rule;

        /// <summary>
        /// InternalRollback fills the properties from the rule before the operator list is built;
        /// the list pairs each operator from ComparisonOperatorUtils with its description in the
        /// resolved language.
        /// </summary>
        public NumericValueRuleViewModel(NumericValueRule rule, SLCRulesEditorViewModel slcRulesEditorViewModel, EnvironmentService envService)
            : base(rule, slcRulesEditorViewModel)
        {
            this._rule = rule;
            this.InternalRollback();
            var language = LocalizationService.Instance.GetLanguage(envService.Language);

            this.OperatorValues = ComparisonOperatorUtils.GetComparisonOperators().Select(x => new ComboBoxHelpers<ComparisonOperator>.Item { Value = x, Text = ComparisonOperatorUtils.GetDescription(x, language) }).ToList();
        }

        public List<ComboBoxHelpers<ComparisonOperator>.Item> OperatorValues { get; private set; }

        [Required(ErrorMessageResourceName = "SLCRulesEditor_NumericValueRuleViewModel_Sample_RequiredValidator", ErrorMessageResourceType = typeof(Resources))]
        public decimal Sample
        {
            get
            {
                return this._sample;
            }
            set
            {
                // Each setter stores the value through Set, then validates it under its property
                // name, so errors show as soon as the value is edited.
                this.Set(() => this.Sample, ref this._sample, value);
                this.ValidateProperty(value, "Sample");
            }
        }

        /// <summary>
        /// Checked by three validators: required, at most 1000 characters, and successfully
        /// compiled against the owning editor by CommonValidators.ExpressionCompiled.
        /// </summary>
        [Required(ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator", ErrorMessageResourceType = typeof(Resources))]
        [StringLength(1000, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator", ErrorMessageResourceType = typeof(Resources))]
        [CustomValidation(typeof(CommonValidators), "ExpressionCompiled")]
        public string Predicate
        {
            get
            {
                return this._predicate;
            }
            set
            {
                this.Set(() => this.Predicate, ref this._predicate, value);
                this.ValidateProperty(value, "Predicate");
            }
        }

        [Required(ErrorMessageResourceName = "SLCRulesEditor_NumericValueRuleViewModel_Operator_RequiredValidator", ErrorMessageResourceType = typeof(Resources))]
        public ComparisonOperator Operator
        {
            get
            {
                return this._operator;
            }
            set
            {
                this.Set(() => this.Operator, ref this._operator, value);
                this.ValidateProperty(value, "Operator");
            }
        }

        /// <summary>
        /// Required and limited to 200 characters; ErrorTemplateKz below carries the same two
        /// rules.
        /// </summary>
        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
        [StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string ErrorTemplate
        {
            get
            {
                return this._errorTemplate;
            }
            set
            {
                this.Set(() => this.ErrorTemplate, ref this._errorTemplate, value);
                this.ValidateProperty(value, "ErrorTemplate");
            }
        }

        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string ErrorTemplateKz
        {
            get
            {
                return this._errorTemplateKz;
            }
            set
            {
                this.Set(() => this.ErrorTemplateKz, ref this._errorTemplateKz, value);
                this.ValidateProperty(value, "ErrorTemplateKz");
            }
        }

        public override XAMLContainerForm GetView()
        {
            var viewBuilder = CoreServiceLocator.Instance.Get<ViewBuilderService>();
            return viewBuilder.GetForm<NumericValueRuleControl>(this);
        }

        /// <summary>
        /// Base rule data is committed first, then all five working values are copied onto the
        /// rule.
        /// </summary>
        public override void Commit()
        {
            base.Commit();

            this._rule.Sample = this.Sample;
            this._rule.Operator = this.Operator;
            this._rule.Predicate = this.Predicate;
            this._rule.ErrorTemplate = this.ErrorTemplate;
            this._rule.ErrorTemplateKz = this.ErrorTemplateKz;
        }

        /// <summary>
        /// Base state is restored first, then InternalRollback reloads the five values from the
        /// rule.
        /// </summary>
        public override void Rollback()
        {
            base.Rollback();
            this.InternalRollback();
        }

        /// <summary>
        /// Assigns through the properties rather than the fields, so change notifications and
        /// validation also run for the reloaded values.
        /// </summary>
        private void InternalRollback()
        {
            this.Sample = this._rule.Sample;
            this.Operator = this._rule.Operator;
            this.Predicate = this._rule.Predicate;
            this.ErrorTemplate = this._rule.ErrorTemplate;
            this.ErrorTemplateKz = this._rule.ErrorTemplateKz;
        }
    }
}
