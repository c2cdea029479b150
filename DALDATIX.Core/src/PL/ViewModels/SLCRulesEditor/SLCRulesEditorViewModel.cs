/*
 * Presents message types and their versions as a two-level tree and drives a chain of reloads.
 * Selecting a version fetches its fields from RuleService, selecting a field fetches that field's
 * rules, and saving a rule reads them again. The same object serves as IDocumentSLCAdaptor: field
 * lookups are answered from the loaded Fields, and every value query gets an empty, always-true or
 * null answer. Fields and SLCRules stay null until the first selection assigns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;

namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
	/// <summary>
	/// Редактор правил СЛК: версия сообщения, её поля и правила выбранного поля. Выражения
	/// правил компилируются по полям выбранной версии, значений документа у редактора нет.
	/// </summary>
	public class SLCRulesEditorViewModel : BaseViewModel, IDocumentSLCAdaptor
	{
		private readonly RuleService _ruleService;
		private TreeViewItem _messageTypeVersionSelected;
		private List<DocumentField> _fields;
		private DocumentField _selectedField;
		private List<Rule> _slcRules;

		public SLCRulesEditorViewModel(RuleService ruleService, EnvironmentService envService)
		{
			_ruleService = ruleService;
			// The language only decides which description text each RuleType gets in
			// RulesTypeName.
			var language = LocalizationService.Instance.IsKazakhLanguage(envService.Language) ? Language.Kazakh : Language.Russian;
			RulesTypeName = Enum.GetValues(typeof(RuleType)).Cast<RuleType>().ToDictionary(t => t, t => t.GetDescription(language));
			// Versions are grouped by MessageType, and each group becomes one parent node named
			// after its first version's MessageName, with one child per version. For example, type
			// A with two versions and type B with one give two parents with two and one children.
			MessageTypeVersions = ruleService.GetMessageVersions()
				.GroupBy(v => v.MessageType)
				.Select(g => new TreeViewMessageType(g.Key, g.First().MessageName, g.Select(v => new TreeViewVersion(v))))
				.ToList();
		}

		public Dictionary<RuleType, string> RulesTypeName { get; private set; }

		public List<TreeViewMessageType> MessageTypeVersions { get; private set; }

		public bool HasMessageTypeVersion
		{
			get { return MessageTypeVersionSelected != null; }
		}

		/// <summary>
		/// Choosing a version loads its fields and clears the field selection.
		/// </summary>
		public TreeViewItem MessageTypeVersionSelected
		{
			get { return _messageTypeVersionSelected; }
			set
			{
				Set(() => MessageTypeVersionSelected, ref _messageTypeVersionSelected, value);
				RaisePropertyChanged(() => HasMessageTypeVersion);
				// Clearing the selection gives an empty list rather than null, and the reset of
				// SelectedField that follows also replaces SLCRules.
				Fields = value == null ? new List<DocumentField>() : _ruleService.GetFields(value.VersionCode);
				SelectedField = null;
			}
		}

		public List<DocumentField> Fields
		{
			get { return _fields; }
			private set { Set(() => Fields, ref _fields, value); }
		}

		public DocumentField SelectedField
		{
			get { return _selectedField; }
			set
			{
				Set(() => SelectedField, ref _selectedField, value);
				// Every assignment, even of the same field, asks RuleService for a new list.
				SLCRules = value == null ? new List<Rule>() : _ruleService.GetRules(value);
			}
		}

		public List<Rule> SLCRules
		{
			get { return _slcRules; }
			private set { Set(() => SLCRules, ref _slcRules, value); }
		}

		/// <summary>
		/// Saves a committed rule and reloads the rules of the selected field.
		/// </summary>
		public void UpdateRule(RuleViewModel ruleViewModel)
		{
			_ruleService.SaveRule(ruleViewModel.Rule);
			// Reassigning the current field runs its setter again, which reloads SLCRules after
			// the save.
			SelectedField = SelectedField;
		}

		public DocumentField GetField(string id)
		{
			// Needs a selected version, since Fields is null until one is chosen; an id with no
			// matching field makes First throw InvalidOperationException.
			return Fields.First(f => f.ID == id);
		}

		public List<DocumentFieldValue> GetFieldValue(DocumentField field)
		{
			return new List<DocumentFieldValue>();
		}

		public bool CheckDirectoryValue(DocumentFieldValue value)
		{
			return true;
		}

		public bool CheckChildDirectoryValue(DocumentFieldValue value, DocumentField parentField)
		{
			return true;
		}

		public DocumentFieldValue GetContextValue(DocumentFieldValue context, DocumentField field)
		{
			return null;
		}

		public class TreeViewItem
		{
			public string Name { get; protected set; }
			public MessageType MessageType { get; protected set; }
			/// <summary>
			/// Only TreeViewVersion assigns VersionCode; a message-type node carries Name and
			/// MessageType only.
			/// </summary>
			public Guid VersionCode { get; protected set; }
		}

		public class TreeViewMessageType : TreeViewItem
		{
			public TreeViewMessageType(MessageType messageType, string name, IEnumerable<TreeViewVersion> children)
			{
				MessageType = messageType;
				Name = name;
				Children = children.ToList();
			}

			public List<TreeViewVersion> Children { get; private set; }
		}

		public class TreeViewVersion : TreeViewItem
		{
			public TreeViewVersion(MessageVersion version)
			{
				MessageType = version.MessageType;
				VersionCode = version.VersionCode;
				// Shows the version text followed by its start date in parentheses, as
				// day.month.year.
				Name = string.Format("{0} ({1:dd.MM.yyyy})", version.Version, version.StartDate);
			}
		}
	}
}
