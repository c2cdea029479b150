/*
 * Edits an assign-value rule through a copy of its four settings. The constructor loads them from
 * the rule, each setter validates its value against the data annotations, Commit writes them back
 * after the base commit, and Rollback reloads them after the base rollback. It also offers the
 * fields that can serve as the sample, labelled in the user's language.
 */
using System;
using System.Linq;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.PL.Views.SLCRulesEditor;
using DALDATIX.Core.Properties;

namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
	public class AssignValueRuleViewModel : RuleViewModel
	{
		private readonly AssignValueRule _rule;
		private string _errorTemplate;
		private string _errorTemplateKz;
		private string _predicate;
		private DocumentField _sample;

		public AssignValueRuleViewModel(AssignValueRule rule, SLCRulesEditorViewModel slcRulesEditorViewModel,
			EnvironmentService envService) : base(rule, slcRulesEditorViewModel)
		{
			_rule = rule;
			// Loads the rule's values before the sample list is built, and each setter also calls
			// ValidateProperty on the value it loads.
			InternalRollback();
			Language language = LocalizationService.Instance.GetLanguage(envService.Language);
			// Keeps the fields whose type, masked to DataType.NumValues, equals Field.DataType
			// exactly. The label is NameKz when the environment language is Kazakh and Name for
			// any other language.
			FieldsForSampleSelect = slcRulesEditorViewModel.Fields
				.Where(x => (x.DataType & DataType.NumValues) == Field.DataType)
				.Select(x => new ComboBoxHelpers<DocumentField>.Item
				{
					Value = x,
					Text = language == Language.Kazakh ? x.NameKz : x.Name
				})
				.ToList();
		}

		public System.Collections.Generic.List<ComboBoxHelpers<DocumentField>.Item> FieldsForSampleSelect { get; private set; }

		[System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceName = "SLCRulesEditor_DerivedValueRuleViewModel_Sample_RequiredValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		public DocumentField Sample
		{
			get { return _sample; }
			set {
				Set(() => Sample, ref _sample, value);
				ValidateProperty(value, "Sample");
			}
		}

		/// <summary>
		/// Besides being required and at most 1000 characters long, the predicate must pass
		/// CommonValidators.ExpressionCompiled.
		/// </summary>
		[System.ComponentModel.DataAnnotations.CustomValidation(typeof(CommonValidators), "ExpressionCompiled")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		[System.ComponentModel.DataAnnotations.StringLength(1000, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		public string Predicate
		{
			get { return _predicate; }
			set {
				Set(() => Predicate, ref _predicate, value);
				ValidateProperty(value, "Predicate");
			}
		}

		[System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		[System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		public string ErrorTemplate
		{
			get { return _errorTemplate; }
			set {
				Set(() => ErrorTemplate, ref _errorTemplate, value);
				ValidateProperty(value, "ErrorTemplate");
			}
		}

		/// <summary>
		/// Uses the same resource messages as ErrorTemplate, so an error on either text reads the
		/// same.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		[System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator", ErrorMessageResourceType = typeof(Properties.Resources))]
		public string ErrorTemplateKz
		{
			get { return _errorTemplateKz; }
			set {
				Set(() => ErrorTemplateKz, ref _errorTemplateKz, value);
				ValidateProperty(value, "ErrorTemplateKz");
			}
		}

		/// <summary>
		/// Resolves the view builder from the service locator and builds an AssignValueRuleControl
		/// form bound to this view model.
		/// </summary>
		public override XAMLContainerForm GetView()
		{
			var viewBuilderService = CoreServiceLocator.Instance.Get<ViewBuilderService>();
			return viewBuilderService.GetForm<AssignValueRuleControl>(this);
		}

		/// <summary>
		/// Copies the four edited values into the rule whether or not they are valid.
		/// </summary>
		public override void Commit()
		{
			base.Commit();
			_rule.Sample = Sample;
			_rule.Predicate = Predicate;
			_rule.ErrorTemplate = ErrorTemplate;
			_rule.ErrorTemplateKz = ErrorTemplateKz;
		}

		/// <summary>
		/// Discards unsaved edits by reloading every value from the rule, which only Commit
		/// updates.
		/// </summary>
		public override void Rollback()
		{
			base.Rollback();
			InternalRollback();
		}

		private void InternalRollback()
		{
			Sample = _rule.Sample;
			Predicate = _rule.Predicate;
			ErrorTemplate = _rule.ErrorTemplate;
			ErrorTemplateKz = _rule.ErrorTemplateKz;
		}
	}
}
