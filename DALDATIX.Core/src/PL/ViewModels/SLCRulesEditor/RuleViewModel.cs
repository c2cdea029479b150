/*
 * Serves as an editable buffer over one SLC rule. The constructor copies the rule's flags and
 * description into bindable properties, Commit writes them back, and Rollback reloads them from
 * the rule. Description is validated against its data annotations as it is set, and IsValid
 * rechecks every annotated property. Both fill the Errors dictionary that the IDataErrorInfo
 * indexer reads. The ObjectChanged command commits and then passes this view model to the owning
 * SLCRulesEditorViewModel, and each derived class supplies its own view through GetView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.Properties;

namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
	public abstract class RuleViewModel : BaseViewModel, IDataErrorInfo
	{
		private string _description;
		private bool _isApplicableForARMKFM;
		private bool _isApplicableForARMSFM;
		private bool _isApplicableForWebSFM;
		private bool _isEnabled;
		private ICommand _objectChanged;
		/// <summary>
		/// Maps a property name to its current error message and holds at most one message per
		/// property.
		/// </summary>
		private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

		protected RuleViewModel(Rule rule, SLCRulesEditorViewModel slcRulesEditorViewModel)
		{
			Rule = rule;
			SLCRulesEditorViewModel = slcRulesEditorViewModel;
			// Calling the private rollback keeps construction from dispatching to a derived
			// Rollback override before the derived constructor has run. Setting Description here
			// also validates the initial description.
			InternalRollback();
		}

		public Rule Rule { get; private set; }

		public SLCRulesEditorViewModel SLCRulesEditorViewModel { get; private set; }

		public DocumentField Field
		{
			get { return Rule.DocumentField; }
		}

		public bool IsEnabled
		{
			get { return _isEnabled; }
			set { Set(() => IsEnabled, ref _isEnabled, value); }
		}

		public bool IsApplicableForARMKFM
		{
			get { return _isApplicableForARMKFM; }
			set { Set(() => IsApplicableForARMKFM, ref _isApplicableForARMKFM, value); }
		}

		public bool IsApplicableForWebSFM
		{
			get { return _isApplicableForWebSFM; }
			set { Set(() => IsApplicableForWebSFM, ref _isApplicableForWebSFM, value); }
		}

		public bool IsApplicableForARMSFM
		{
			get { return _isApplicableForARMSFM; }
			set { Set(() => IsApplicableForARMSFM, ref _isApplicableForARMSFM, value); }
		}

		/// <summary>
		/// A description longer than 100 characters, for example 101, stores the resource message
		/// under "Description".
		/// </summary>
		[StringLength(100, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_Description_StringLength",ErrorMessageResourceType = typeof(Properties.Resources))]
		public string Description
		{
			get { return _description; }
			set
			{
				Set(() => Description, ref _description, value);
				ValidateProperty(value,"Description");
			}
		}

		public ICommand ObjectChanged
		{
			// Created on first access and reused afterwards.
			get { return _objectChanged ?? (_objectChanged = new RelayCommand(OnObjectChanged)); }
		}
	    
		public string TypeName
		{
			// Throws if RulesTypeName has no entry for Rule.Type.
			get { return SLCRulesEditorViewModel.RulesTypeName[Rule.Type]; }
		}

		public Dictionary<string, string> Errors
		{
			get { return _errors; }
		}

		public string this[string columnName]
		{
			get
			{
				if (Errors.ContainsKey(columnName))
					return Errors[columnName];
				return null;
			}
		}

		public string Error
		{
			// Always null, so only per-property errors from the indexer are reported.
			get { return null; }
		}

		/// <summary>
		/// Keeps only the first failing result's message. A passing value removes any earlier error
		/// for that property.
		/// </summary>
		protected void ValidateProperty(object value, string propertyName)
		{
			ICollection<ValidationResult> results = new List<ValidationResult>();
			var context = new ValidationContext(this, null, null) {MemberName = propertyName};
			bool isValid = Validator.TryValidateProperty(value, context, results);
			if (!isValid)
			{
				foreach (ValidationResult result in results)
				{
					Errors[propertyName] = result.ErrorMessage;
					return;
				}
			}
			Errors.Remove(propertyName);
		}

		/// <summary>
		/// Starts from an empty dictionary, so errors set earlier for properties that now pass are
		/// dropped. When one property fails several attributes, the last message wins.
		/// </summary>
		public bool IsValid()
		{
			Errors.Clear();
			ICollection<ValidationResult> results = new List<ValidationResult>();
			var context = new ValidationContext(this, null, null);
			bool isValid = Validator.TryValidateObject(this, context, results,true);
			if (!isValid)
			{
				foreach (ValidationResult result in results)
				{
					// Each result is filed under its first member name only.
					string key = result.MemberNames.ElementAt(0);
					if (Errors.ContainsKey(key))
						Errors[key] = result.ErrorMessage;
					else
						Errors.Add(key, result.ErrorMessage);
					// Notifies the property so bindings query the indexer again and show the new
					// error.
					RaisePropertyChanged(key);
				}
			}
			return Errors.Count == 0;
		}
		
		private void OnObjectChanged()
		{
			// Uses the private commit, so a derived Commit override does not run on this path
			// before UpdateRule receives the view model.
			InternalCommit();
			SLCRulesEditorViewModel.UpdateRule(this);
		}

		public virtual void Commit()
		{
			InternalCommit();
		}

		private void InternalCommit()
		{
			Rule.IsEnabled = IsEnabled;
			Rule.IsApplicableForARMKFM = IsApplicableForARMKFM;
			Rule.IsApplicableForWebSFM = IsApplicableForWebSFM;
			Rule.IsApplicableForARMSFM = IsApplicableForARMSFM;
			Rule.Description = Description;
		}

		public virtual void Rollback()
		{
			InternalRollback();
		}

		private void InternalRollback()
		{
			IsEnabled = Rule.IsEnabled;
			IsApplicableForARMKFM = Rule.IsApplicableForARMKFM;
			IsApplicableForWebSFM = Rule.IsApplicableForWebSFM;
			IsApplicableForARMSFM = Rule.IsApplicableForARMSFM;
			Description = Rule.Description;
		}

	    /// <summary>
	    /// Each concrete rule type returns the editor form used to display it.
	    /// </summary>
	    public abstract XAMLContainerForm GetView();
	
	}
}
