/*
 * Edits a directory-value rule by copying its error templates and optional parent field into its
 * own properties and validating them as they change. The values are written back only on Commit,
 * and Rollback reloads them from the rule. The constructor looks up the field's latest directory
 * and builds the list of candidate parent fields. Those are the editor's fields whose data code
 * matches either the KatoRegion constant or the data code of the field directory's parent. The two
 * child-directory templates are required only while a parent is chosen; the nested validator
 * checks this and the Parent setter keeps it in step.
 */
namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    using DALDATIX.Core.BL.SLC;
    using DALDATIX.Core.Common;
    using DALDATIX.Core.Common.BL.Models;
    using DALDATIX.Core.Common.DAL;
    using DALDATIX.Core.DAL;
    using DALDATIX.Core.Properties;
    using DALDATIX.Core.PL.Utils;
    using DALDATIX.Core.PL.Views;
    using DALDATIX.Core.PL.Views.SLCRulesEditor;

    public class DirectoryValueRuleViewModel : RuleViewModel
    {
        /// <summary>
        /// Data code matched against the editor's fields when the edited field has
        /// DataType.KATO_CITY; other data types ask the directory service for the parent directory
        /// instead.
        /// </summary>
        private const int KatoRegion = 3002;

        private readonly IDirectoryService _directoryService;

        /// <summary>
        /// Latest directory for the field's data code; stays null when the field has no data code.
        /// </summary>
        private readonly Directory _fieldDirectory;

        /// <summary>
        /// Rule being edited; the properties below are working copies of its values until Commit
        /// copies them back.
        /// </summary>
        private readonly DirectoryValueRule _rule;

        private string _childDirectoryValueErrorTemplate;

        private string _childDirectoryValueErrorTemplateKz;

        private string _directoryValueErrorTemplate;

        private string _directoryValueErrorTemplateKz;

        private DocumentField _parent;

        /// <summary>
        /// InternalRollback runs first so every property starts from the rule's stored values; the
        /// language resolved from the environment only decides whether parent entries show Name or
        /// NameKz.
        /// </summary>
        public DirectoryValueRuleViewModel(DirectoryValueRule rule, SLCRulesEditorViewModel slcRulesEditorViewModel, IDirectoryService directoryService, EnvironmentService envService)
            : base(rule, slcRulesEditorViewModel)
        {
            this._rule = rule;
            this.InternalRollback();
            var language = LocalizationService.Instance.GetLanguage(envService.Language);
            this._directoryService = directoryService;

            if (this.Field.DataCode != null)
            {
                this._fieldDirectory = this._directoryService.GetLatestDirectory((DirectoryDataCode)this.Field.DataCode.Value);
            }

            List<DocumentField> filteredFields;
            if (this.Field.DataType == DALDATIX.Core.BL.SLC.DataType.KATO_CITY)
            {
                // For KATO_CITY fields the candidates are every editor field whose data code
                // equals KatoRegion, with no directory lookup.
                filteredFields = slcRulesEditorViewModel.Fields.FindAll(x => x.DataCode.HasValue && x.DataCode.Value == KatoRegion);
            }
            else
            {
                var parentDirectory = this._directoryService.GetParentDirectory(
                    this.Field.DataCode.Value,
                    slcRulesEditorViewModel.MessageTypeVersionSelected.MessageType,
                    slcRulesEditorViewModel.MessageTypeVersionSelected.VersionCode);
                // With no parent directory the candidate list stays empty apart from the blank
                // entry added below, so IsFieldsForParentSelectEmpty reads true.
                if (parentDirectory == null)
                {
                    filteredFields = new List<DocumentField>();
                }
                else
                {
                    // Otherwise candidates are the fields carrying the parent directory's data
                    // code; two such fields give a list of three items once the blank entry is
                    // inserted.
                    filteredFields = slcRulesEditorViewModel.Fields.FindAll(x => x.DataCode.HasValue && x.DataCode.Value == parentDirectory.DataCode);
                }
            }

            this.FieldsForParentSelect =
                filteredFields.Select(x => new ComboBoxHelpers<DocumentField>.Item { Value = x, Text = language == Language.Kazakh ? x.NameKz : x.Name }).
                    ToList();
            // The blank item always sits at index 0, so the list holds one more entry than there
            // are candidate fields and the user can pick no parent.
            this.FieldsForParentSelect.Insert(0, new ComboBoxHelpers<DocumentField>.EmptyItem());
        }

        public bool IsFieldsForParentSelectEmpty
        {
            get
            {
                // A count of 1 means empty because that single entry is the blank item from the
                // constructor; no matching fields gives Count 1 and therefore true.
                return this.FieldsForParentSelect == null || this.FieldsForParentSelect.Count == 0 || this.FieldsForParentSelect.Count == 1;
            }
        }

        public List<ComboBoxHelpers<DocumentField>.Item> FieldsForParentSelect { get; private set; }

        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string DirectoryValueErrorTemplate
        {
            get
            {
                return this._directoryValueErrorTemplate;
            }

            set
            {
                this.Set(() => this.DirectoryValueErrorTemplate, ref this._directoryValueErrorTemplate, value);
                this.ValidateProperty(value, "DirectoryValueErrorTemplate");
            }
        }

        [Required(
            ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", 
            ErrorMessageResourceType = typeof(Resources))]
[StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string DirectoryValueErrorTemplateKz
        {
            get
            {
                return this._directoryValueErrorTemplateKz;
            }

            set
            {
                this.Set(() => this.DirectoryValueErrorTemplateKz, ref this._directoryValueErrorTemplateKz, value);
                this.ValidateProperty(value, "DirectoryValueErrorTemplateKz");
            }
        }

        /// <summary>
        /// Both child templates use the nested validator instead of Required, so they may be empty
        /// while Parent is null but must be filled once a parent is chosen.
        /// </summary>
        [CustomValidation(typeof(CustomValidator), "ChildDirectoryValueErrorTemplateRequired"), StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string ChildDirectoryValueErrorTemplate
        {
            get
            {
                return this._childDirectoryValueErrorTemplate;
            }

            set
            {
                this.Set(() => this.ChildDirectoryValueErrorTemplate, ref this._childDirectoryValueErrorTemplate, value);
                this.ValidateProperty(value, "ChildDirectoryValueErrorTemplate");
            }
        }

        [CustomValidation(typeof(CustomValidator), "ChildDirectoryValueErrorTemplateRequired"), StringLength(200, ErrorMessageResourceName = "SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator",
            ErrorMessageResourceType = typeof(Resources))]
        public string ChildDirectoryValueErrorTemplateKz
        {
            get
            {
                return this._childDirectoryValueErrorTemplateKz;
            }

            set
            {
                this.Set(() => this.ChildDirectoryValueErrorTemplateKz, ref this._childDirectoryValueErrorTemplateKz, value);
                this.ValidateProperty(value, "ChildDirectoryValueErrorTemplateKz");
            }
        }

        public DocumentField Parent
        {
            get
            {
                return this._parent;
            }

            set
            {
                this.Set(() => this.Parent, ref this._parent, value);
                // Clearing the parent also clears both child templates; their setters revalidate
                // them, and the validator passes because Parent is now null.
                if (this._parent == null)
                {
                    this.ChildDirectoryValueErrorTemplate = null;
                    this.ChildDirectoryValueErrorTemplateKz = null;
                    return;
                }

                // With a parent set, the child templates are announced as changed so bindings
                // re-read them now that they are required, without altering their values.
                this.RaisePropertyChanged(() => this.ChildDirectoryValueErrorTemplate);
                this.RaisePropertyChanged(() => this.ChildDirectoryValueErrorTemplateKz);
            }
        }

        public Directory FieldDirectory
        {
            get
            {
                return this._fieldDirectory;
            }
        }

        public override XAMLContainerForm GetView()
        {
            var viewBuilder = CoreServiceLocator.Instance.Get<ViewBuilderService>();
            return viewBuilder.GetForm<DirectoryValueRuleControl>(this);
        }

        public override void Commit()
        {
            // Base rule data is committed first, then the five values edited here are copied onto
            // the rule, replacing what it held.
            base.Commit();

            this._rule.DirectoryValueErrorTemplate = this.DirectoryValueErrorTemplate;
            this._rule.DirectoryValueErrorTemplateKz = this.DirectoryValueErrorTemplateKz;

            this._rule.Parent = this.Parent;
            this._rule.ChildDirectoryValueErrorTemplate = this.ChildDirectoryValueErrorTemplate;
            this._rule.ChildDirectoryValueErrorTemplateKz = this.ChildDirectoryValueErrorTemplateKz;
        }

        public override void Rollback()
        {
            base.Rollback();
            this.InternalRollback();
        }

        /// <summary>
        /// Parent must be restored before the child templates, because setting a null Parent clears
        /// them. In the reverse order the templates just loaded would be wiped, and their
        /// validation also needs the restored Parent.
        /// </summary>
        private void InternalRollback()
        {
            this.DirectoryValueErrorTemplate = this._rule.DirectoryValueErrorTemplate;
            this.DirectoryValueErrorTemplateKz = this._rule.DirectoryValueErrorTemplateKz;
            this.Parent = this._rule.Parent;
            this.ChildDirectoryValueErrorTemplate = this._rule.ChildDirectoryValueErrorTemplate;
            this.ChildDirectoryValueErrorTemplateKz = this._rule.ChildDirectoryValueErrorTemplateKz;
        }

        public static class CustomValidator
        {
            /// <summary>
            /// Succeeds while no parent is chosen or the template is non-empty; with Parent set and
            /// a null or "" template it returns the localized required message for the validated
            /// member.
            /// </summary>
            public static ValidationResult ChildDirectoryValueErrorTemplateRequired(string errorTemplate, ValidationContext context)
            {
                var instance = (DirectoryValueRuleViewModel)context.ObjectInstance;
                if (instance.Parent == null)
                {
                    return ValidationResult.Success;
                }
                
                if (!string.IsNullOrEmpty(errorTemplate))
                {
                    return ValidationResult.Success;
                }

                return new ValidationResult(
                    "SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator".ResolveLocalizedValue<DirectoryValueRuleViewModel>(), new[]
                        {
                            context.MemberName
                        });
            }
        }
    }
}
