/*
 * Edits a requirement rule made of two predicates and two pairs of error templates, kept as
 * working copies of the rule's values. Every setter stores and validates its value and announces
 * HasChanges, which compares each copy with the rule so the view can track unsaved edits. Commit
 * copies all six values to the rule after the base commit, and Rollback reloads them from it. No
 * form is built here: GetView always throws.
 */
namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
    using System.ComponentModel.DataAnnotations;

    using DALDATIX.Core.BL.SLC;
    using DALDATIX.Core.Properties;
    using DALDATIX.Core.PL.Views;
    using DALDATIX.Core.PL.Views.SLCRulesEditor;

    public class RequirementRuleViewModel : RuleViewModel
    {
        /// <summary>
        /// Rule holding the saved values; HasChanges compares against it and only Commit writes to
        /// it.
        /// </summary>
        private readonly RequirementRule _rule;

        private string _errorTemplate;

        private string _errorTemplateKz;

        private string _isRequiredPredicate;

        private string _makesSensePredicate;

        private string _nonsenseErrorTemplate;

        private string _nonsenseErrorTemplateKz;

        /// <summary>
        /// InternalRollback loads the six values from the rule, so right after construction each
        /// copy matches the rule and HasChanges reads false.
        /// </summary>
        public RequirementRuleViewModel(RequirementRule rule, SLCRulesEditorViewModel slcRulesEditorViewModel)
            : base(rule, slcRulesEditorViewModel)
        {
            this._rule = rule;
            this.InternalRollback();
        }

        /// <summary>
        /// Required, at most 1000 characters, and compiled against the owning editor by
        /// CommonValidators.ExpressionCompiled; IsRequiredPredicate below has the same three
        /// checks.
        /// </summary>
        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(1000, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        [CustomValidation(typeof(CommonValidators), "ExpressionCompiled")]
        public string MakesSensePredicate
        {
            get
            {
                return this._makesSensePredicate;
            }

            set
            {
                // HasChanges is announced because it is derived from this value; the same steps of
                // store, announce HasChanges, validate and announce the property repeat in every
                // setter of this class.
                this.Set(() => this.MakesSensePredicate, ref this._makesSensePredicate, value);
                this.RaisePropertyChanged(() => this.HasChanges);
                this.ValidateProperty(value, "MakesSensePredicate");
                this.RaisePropertyChanged(() => this.MakesSensePredicate);
            }
        }

        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(1000, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        [CustomValidation(typeof(CommonValidators), "ExpressionCompiled")]
        public string IsRequiredPredicate
        {
            get
            {
                return this._isRequiredPredicate;
            }

            set
            {
                this.Set(() => this.IsRequiredPredicate, ref this._isRequiredPredicate, value);
                this.RaisePropertyChanged(() => this.HasChanges);
                this.ValidateProperty(value, "IsRequiredPredicate");
                this.RaisePropertyChanged(() => this.IsRequiredPredicate);
            }
        }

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
                this.RaisePropertyChanged(() => this.HasChanges);
                this.ValidateProperty(value, "ErrorTemplate");
                this.RaisePropertyChanged(() => this.ErrorTemplate);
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
                this.RaisePropertyChanged(() => this.HasChanges);
                this.ValidateProperty(value, "ErrorTemplateKz");
                this.RaisePropertyChanged(() => this.ErrorTemplateKz);
            }
        }

        /// <summary>
        /// Same required and 200-character checks as ErrorTemplate; this pair is stored in the
        /// rule's Nonsense fields and takes part in HasChanges like the others.
        /// </summary>
        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string NonsenseErrorTemplate
        {
            get
            {
                return this._nonsenseErrorTemplate;
            }

            set
            {
                this.Set(() => this.NonsenseErrorTemplate, ref this._nonsenseErrorTemplate, value);
                this.RaisePropertyChanged(() => this.HasChanges);
                this.ValidateProperty(value, "NonsenseErrorTemplate");
                this.RaisePropertyChanged(() => this.NonsenseErrorTemplate);
            }
        }

        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string NonsenseErrorTemplateKz
        {
            get
            {
                return this._nonsenseErrorTemplateKz;
            }

            set
            {
                this.Set(() => this.NonsenseErrorTemplateKz, ref this._nonsenseErrorTemplateKz, value);
                this.RaisePropertyChanged(() => this.HasChanges);
                this.ValidateProperty(value, "NonsenseErrorTemplateKz");
                this.RaisePropertyChanged(() => this.NonsenseErrorTemplateKz);
            }
        }

        /// <summary>
        /// Calling this on a requirement rule always throws NotSupportedException, so callers must
        /// not request a view from it.
        /// </summary>
        public override XAMLContainerForm GetView()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Base data is committed first; once the six values are copied, every comparison in
        /// HasChanges finds equal values, so it reads false.
        /// </summary>
        public override void Commit()
        {
            base.Commit();

            this._rule.MakesSensePredicate = this.MakesSensePredicate;
            this._rule.IsRequiredPredicate = this.IsRequiredPredicate;
            this._rule.ErrorTemplate = this.ErrorTemplate;
            this._rule.ErrorTemplateKz = this.ErrorTemplateKz;
            this._rule.NonsenseErrorTemplate = this.NonsenseErrorTemplate;
            this._rule.NonsenseErrorTemplateKz = this.NonsenseErrorTemplateKz;
        }

        /// <summary>
        /// Restores base state, then reloads the six values; their setters revalidate them and
        /// announce HasChanges, which then reads false.
        /// </summary>
        public override void Rollback()
        {
            base.Rollback();
            this.InternalRollback();
        }

        private void InternalRollback()
        {
            this.MakesSensePredicate = this._rule.MakesSensePredicate;
            this.IsRequiredPredicate = this._rule.IsRequiredPredicate;
            this.ErrorTemplate = this._rule.ErrorTemplate;
            this.ErrorTemplateKz = this._rule.ErrorTemplateKz;
            this.NonsenseErrorTemplate = this._rule.NonsenseErrorTemplate;
            this.NonsenseErrorTemplateKz = this._rule.NonsenseErrorTemplateKz;
        }

        /// <summary>
        /// True when any of the six working values differs from the rule's. Strings compare by
        /// content, so "a" against "a" is no change, while null against "" counts as a change.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return
                    this.MakesSensePredicate != this._rule.MakesSensePredicate ||
                    this.IsRequiredPredicate != this._rule.IsRequiredPredicate || this.ErrorTemplate != this._rule.ErrorTemplate
                    || this.ErrorTemplateKz != this._rule.ErrorTemplateKz || this.NonsenseErrorTemplate != this._rule.NonsenseErrorTemplate
                    || this.NonsenseErrorTemplateKz != this._rule.NonsenseErrorTemplateKz;
            }
        }
    }
}
