/*
 * Drives an editing form for one FM1 message: it loads the field list, directory values and check
 * rules for the message's revision, fills organisation data from the registration passport, and
 * exposes the commands that save, validate, move the message between stages, exclude it, send it,
 * correct it or replace it. Property changes reach the overridden RaisePropertyChanged or the
 * handlers attached to each reference and participant model. Those paths set IsChanged, rerun the
 * value rules until nothing changes, and verify the touched field, storing messages in Errors for
 * IDataErrorInfo. Rules stay inactive until EndInit sets _inited, and every revision change
 * rebuilds the per-field dictionaries and rule cache that later calls use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows;
using da = System.Data;

using DALDATIX.Core.BL.Models;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.PL.ViewModels.SLC;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.DAL;
using GalaSoft.MvvmLight.Command;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.Core.PL.ViewModels
{
    public class FM1EditViewModel
        : FM1ViewModel, IDocumentViewModel, ISLCErrorListener, IEditableDocument, IDataErrorInfo
    {
        /// <summary>
        /// Lazily loaded cache of selectable directory values for each directory or KATO_CITY
        /// field, indexed by field ID and bound through the Codes property.
        /// </summary>
        public class DirectoryValues : GalaSoft.MvvmLight.ViewModelBase
        {
            private readonly IDirectoryService _directoryService;
            /// <summary>
            /// Maps each directory or KATO_CITY field ID to the one revision directory whose
            /// DataCode matches the field's DataCode.
            /// </summary>
            private readonly Dictionary<string, Directory> analyticTypes;
            /// <summary>
            /// Extra directory whose values are merged into KATO_CITY lists; it is the single
            /// revision directory with DataCode 3004.
            /// </summary>
            private readonly Directory atVillage;
            /// <summary>
            /// Holds one entry for every directory or KATO_CITY field; a null value means the list
            /// has not been loaded yet, and a missing key means the field takes no directory
            /// values.
            /// </summary>
            private readonly Dictionary<string, List<DirectoryValue>> dics;
            private readonly HashSet<string> fm1KatoCityFields;
            /// <summary>
            /// Name passed to RaisePropertyChanged when a list is stored, so a binding on the
            /// owning property refreshes.
            /// </summary>
            private readonly string _propertyName;

            public DirectoryValues(FM1Revision fm1Revision, List<DocumentField> fields, RuleService ruleService, IDirectoryService directoryService, string propertyName)
            {
                _directoryService = directoryService;
                _propertyName = propertyName;

                // код, измененный оператором = в this[] вызовет PropertyChanged для гарантированного обновления списков
                
                fm1KatoCityFields = new HashSet<string>(fields.Where(f => f.DataType == DataType.KATO_CITY).Select(f => f.ID));

                // Seeding each key with null lets the indexer tell "not loaded yet" (null value)
                // apart from "not a directory field" (no key). ToDictionary throws if two fields
                // share an ID.
                dics = fields.Where(f => f.DataType == DataType.DIRECTORY || f.DataType == DataType.KATO_CITY).Select(f => f.ID).ToDictionary(c => c, c => (List<DirectoryValue>)null);

                var dirs = fm1Revision.GetAllDirectory();
                // Single throws unless exactly one directory has this DataCode, so a revision
                // without it cannot be edited here.
                atVillage = dirs.Single(d => d.DataCode == 3004);
                // Each field must match exactly one directory by DataCode, or Single throws during
                // construction.
                analyticTypes = fields.Where(f => f.DataType == DataType.DIRECTORY || f.DataType == DataType.KATO_CITY).
                    Select(f => new { ID = f.ID, AT = dirs.Single(d => d.DataCode == f.DataCode) }).ToDictionary(f => f.ID, f => f.AT);
            }

            /// <summary>
            /// Returns null for a field ID that is not a directory or KATO_CITY field, and loads
            /// and caches the list on the first read of a known one.
            /// </summary>
            public List<DirectoryValue> this[string fieldId]
            {
                get
                {
                    List<DirectoryValue> values;
                    if (dics.TryGetValue(fieldId, out values))
                    {
                        if (values == null)
                        {
                            var at = analyticTypes[fieldId];
                            // Collects every AnalyticType that some directory in this revision
                            // names as its ChildType, so a parent directory can be recognised as
                            // well as a child.
                            var allChilds = analyticTypes.Where(d => d.Value.ChildType != null).Select(d => (long)d.Value.ChildType).Distinct();

                            // A directory that has children, or that is another directory's child,
                            // is read as a hierarchy so that ParentCode links are kept; any other
                            // directory is read as a flat list.
                            if (at.ChildType != null || allChilds.Contains(at.AnalyticType)) // и/или родительский
                                values = _directoryService.GetHierarchicalDirectoryValues(at).Cast<DirectoryValue>().ToList();
                            else
                                values = _directoryService.GetDirectoryValues(analyticTypes[fieldId]);

                            // KATO_CITY lists are extended with the values of the directory with
                            // DataCode 3004, hooked one level higher in the hierarchy.
                            if (fm1KatoCityFields.Contains(fieldId))
                            {
                                var atNults = _directoryService.GetHierarchicalDirectoryValues(atVillage);
                                foreach (var dv in atNults)
                                {
                                    // Re-parents each added value to its parent's parent. Example:
                                    // a value with ParentCode X, where list entry X has ParentCode
                                    // Y, ends with ParentCode Y. SingleOrDefault throws if two
                                    // list entries share the code, and a parent that is not
                                    // hierarchical leaves the value unchanged.
                                    var parent = values.SingleOrDefault(c => c.AnalyticCode == dv.ParentCode) as HierarchicalDirectoryValue;
                                    if (parent != null)
                                        dv.ParentCode = parent.ParentCode;
                                }

                                values.AddRange(atNults);

                                values.Sort((l, r) => l.ShortName.CompareTo(r.ShortName));
                            }
                            // Lists are ordered by ShortName; CompareTo is called on the left
                            // item's ShortName, so every value needs a non-null ShortName.
                            values.Sort((l, r) => l.ShortName.CompareTo(r.ShortName));

                            // Storing through the setter, not straight into dics, raises
                            // PropertyChanged so bound lists refresh once loaded.
                            this[fieldId] = values;
                        }
                        return values;
                    }
                    return null;
                }
                set
                {
                    // The dictionary indexer throws KeyNotFoundException for an ID that is not a
                    // directory or KATO_CITY field. Assigning the same list reference again raises
                    // no event.
                    if (dics[fieldId] != value)
                    {
                        dics[fieldId] = value;
                        RaisePropertyChanged(_propertyName);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the base Codes with the lazily loaded cache; it is replaced every time Fm1Revision
        /// changes.
        /// </summary>
        public new DirectoryValues Codes { get; private set; }

        /// <summary>
        /// Время первого получения сообщения.
        /// </summary>
        public DateTime? PrimaryReceiveTime { get; set; }

        /// <summary>
        /// Field ID to visibility of the required-field marker; rebuilt on every revision change
        /// with every field Hidden, then switched by requirement rules.
        /// </summary>
        public ObservableDictionary<string, Visibility> Required { get; private set; }
        /// <summary>
        /// Field ID to visibility of the field itself; rebuilt on every revision change with every
        /// field Visible.
        /// </summary>
        public ObservableDictionary<string, Visibility> Visible { get; private set; }
        /// <summary>
        /// Field ID to maximum input length; starts at 1000 for every field and is lowered by "less
        /// or equal" format rules in the constructor.
        /// </summary>
        public ObservableDictionary<string, int> MaxLength { get; private set; }
        /// <summary>
        /// Property path (for example "Participants[0].Address") to error message, read by the
        /// IDataErrorInfo indexer; a null value means that path currently has no error.
        /// </summary>
        public Dictionary<string, string> Errors { get { return _errors; } }

        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        private readonly IDirectoryService _directoryService;
        private readonly IFM1DirectoryService _fm1DirectoryService;
        private readonly EnvironmentService _environmentService;

        /// <summary>
        /// Translates between property paths of this model and document fields; it is rebuilt
        /// whenever Required and Visible are replaced, because it is built around those
        /// dictionaries.
        /// </summary>
        private FM1FieldPropertyMap _fieldPropertyMap;
        private List<DocumentField> _fields;

        private readonly IFM1EditViewModelEventHandler _fm1EditViewModelEventHandler;
        private readonly IMembershipService _membershipService;
        private readonly RuleService _ruleService;
        /// <summary>
        /// Rule sets of the current revision, rebuilt together with _fields in the Fm1Revision
        /// setter.
        /// </summary>
        private RulesCache _rules;
        private readonly IRegistrationRequestService _registrationRequestService;

        private readonly ViewBuilderService _viewBuilderService;

        private readonly Language _language;

        #region FM1ReferenceModel first-level commands

        /// <summary>
        /// The leading underscore matters: RaisePropertyChanged does not set IsChanged for names
        /// starting with '_', so selecting a row does not mark the document changed.
        /// </summary>
        public FM1ReferenceModel _SelectedFM1Reference
        {
            get { return _selectedFM1Reference; }
            set { Set(() => _SelectedFM1Reference, ref _selectedFM1Reference, value); }
        }
        private FM1ReferenceModel _selectedFM1Reference;

        public int _SelectedFM1ReferenceIndex
        {
            get { return _selectedFM1ReferenceIndex; }
            set { Set(() => _SelectedFM1ReferenceIndex, ref _selectedFM1ReferenceIndex, value); }
        }
        private int _selectedFM1ReferenceIndex;

        #endregion
        #region Seconde-level commands

        /// <summary>
        /// Underscore-prefixed like the other selection properties, so a selection change does not
        /// set IsChanged.
        /// </summary>
        public FM1ParticipantModel _SelectedParticipant
        {
            get { return _selectedParticipant; }
            set { Set(() => _SelectedParticipant, ref _selectedParticipant, value); }
        }
        private FM1ParticipantModel _selectedParticipant;

        public int _SelectedParticipantIndex
        {
            get { return _selectedParticipantIndex; }
            set { Set(() => _SelectedParticipantIndex, ref _selectedParticipantIndex, value); }
        }
        private int _selectedParticipantIndex;

        #endregion
        private readonly DALDATIX.Core.PL.ViewModels.SLC.FM1ViewModelAdaptor _viewModelAdaptor;

        /// <summary>
        /// Gates rule work: while false, ApplyRules, VerifyRulesForField and the override of
        /// RaisePropertyChanged do nothing beyond raising the event. It starts false and becomes
        /// true only in EndInit or inside ApplyRules.
        /// </summary>
        private bool _inited;

        private GalaSoft.MvvmLight.Command.RelayCommand _addFM1ReferenceCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _addParticipantCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _removeFM1ReferenceCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _removeParticipantCommand;

        private IUser _sfmUser;

        private GalaSoft.MvvmLight.Command.RelayCommand _printPreviewCommand;

        private bool _isChanged;
        /// <summary>
        /// Cached result of IsEditable; null means "not computed yet".
        /// </summary>
        private bool? _isEditable;
        private bool? _isControllable;

        private ICommand _saveWithoutValidationCommand;
        private ICommand _validateCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _toNextStageCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _toPrevStageCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _saveCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _excludeCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _sendCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _correctCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand _replaceCommand;

        /// <summary>
        /// Creates a new document when revisionGuid is null; otherwise it only loads the given
        /// revision, and the message data is filled in later by the caller.
        /// </summary>
        public FM1EditViewModel(IFM1EditViewModelEventHandler fm1EditViewModelEventHandler,
            IFM1DirectoryService fm1DirectoryService,
            RuleService ruleService,
            IDirectoryService directoryService,
            IMembershipService membershipService,
            EnvironmentService environmentService,
            ViewBuilderService viewBuilderService,
            IFM1MessagesService fm1MessagesService,
            IRegistrationRequestService registrationRequestService,
            Guid? revisionGuid,
            IUser sfmUser)
            : base(directoryService, fm1DirectoryService, fm1EditViewModelEventHandler, membershipService, fm1MessagesService)
        {
            _directoryService = directoryService;
            _fm1DirectoryService = fm1DirectoryService;
            _ruleService = ruleService;
            _fm1EditViewModelEventHandler = fm1EditViewModelEventHandler;
            _membershipService = membershipService;
            _environmentService = environmentService;
            _viewBuilderService = viewBuilderService;
            _registrationRequestService = registrationRequestService;

            _language = LocalizationService.Instance.GetLanguage(_environmentService.Language);

            if (revisionGuid == null)
            {
                // A new document gets a fresh uppercase GUID as its identifier and the editing
                // status, dated today.
                this.DocumentId = Guid.NewGuid().ToString("D").ToUpper();
                // Setting Status runs the override, which may call UpgradeVersion if IsEditable is
                // true; UpgradeVersion also loads the actual revision.
                this.Status = FM1Message.Statuses.SFM_Create_Editing;
                this.FM1Date = DateTime.Now.Date;

                // Assigning Fm1Revision runs the setter that loads fields, rules and dictionaries;
                // _fields and _rules are used further down, so each branch must set a revision.
                this.Fm1Revision = _fm1DirectoryService.GetActualFM1Revision();
            }
            else
            {
                this.Fm1Revision =
                _fm1DirectoryService.GetFM1RevisionByGuid((Guid)revisionGuid);
            }

            // Organisation, head, address and identity-card data are copied from the registration
            // passport on every construction, including one that opens an existing revision.
            this.FillSfmInfo();

            _sfmUser = sfmUser;
            // The responsible person is taken from the supplied user only when one is given;
            // otherwise the values from the base model stay.
            if (sfmUser != null)
            {
                this.Responsible.FIO.LastName = sfmUser.LastName;
                this.Responsible.FIO.FirstName = sfmUser.FirstName;
                this.Responsible.FIO.MiddleName = sfmUser.MiddleName;
                this.Responsible.Position = sfmUser.JobName;
                this.Responsible.Phone = sfmUser.Phone;
                this.Responsible.Email = sfmUser.Email;
            }


            _language = LocalizationService.Instance.GetLanguage(_environmentService.Language);
            // Rebuilt here around the Required and Visible dictionaries that the revision setter
            // has just created.
            _fieldPropertyMap = new FM1FieldPropertyMap(this, Required, Visible);

            _viewModelAdaptor = new DALDATIX.Core.PL.ViewModels.SLC.FM1ViewModelAdaptor(_directoryService, this, _ruleService);

            // Default values are written before any rule runs; _inited is still false, so these
            // writes do not set IsChanged or trigger rules.
            foreach (var f in _fields.Where(x => !String.IsNullOrEmpty(x.DefaultValue)))
                ((IDocumentViewModel)this).SetDefaultValue(f);

            // A format rule "length <= N" becomes the input limit for its field. Example: a rule
            // with Length 12 turns MaxLength[field] from 1000 into 12. A rule with a null Length
            // is skipped.
            foreach (DataFormatRule rule in _rules.DataFormatRules.Where(r => r.LengthOperator == ComparisonOperator.LE && r.Length != null))
                MaxLength[rule.DocumentField.ID] = (int)rule.Length;

            // _inited is still false here, so this call returns at once; rules first run when
            // EndInit is called.
            ApplyRules();
        }

        /// <summary>
        /// Precondition: the passport request must have non-null FullName, Address and Document,
        /// since their members are read directly. Missing SFM and OPF codes become 0.
        /// </summary>
        private void FillSfmInfo()
        {
            var request = _registrationRequestService.CreateRequestFromPassport();

            this.OrganizationCode = request.SfmCode ?? 0;
            this.OrganizationOPFCode = request.OpfCode ?? 0;
            this.OrganizationName = request.SfmName;
            this.HeadName.LastName = request.FullName.LastName;
            this.HeadName.FirstName = request.FullName.FirstName;
            this.HeadName.MiddleName = request.FullName.MiddleName;
            this.IINBIN = request.MainCode;

            this.Location.AreaCode = request.AreaCode;
            this.Location.DistrictCode = request.DistrictCode;
            this.Location.CityCode = request.CityCode;
            this.Location.Street = request.Address.Street;
            this.Location.House = request.Address.House;

            this.Location.Office = request.Address.Office;
            this.Location.Postcode = request.Address.Postcode;

            this.IdentityCard.DocumentNameID = request.Document.DocumentNameID;
            this.IdentityCard.Number = request.Document.Number;
            this.IdentityCard.Series = request.Document.Series;
            this.IdentityCard.IssuedBy = request.Document.IssuedBy;
            this.IdentityCard.Date = request.Document.Date;
        }

        /// <summary>
        /// A real status change on an editable document also moves it to the actual revision
        /// through UpgradeVersion; assigning the same status does nothing.
        /// </summary>
        public override MessageStatus Status
        {
            get { return base.Status; }
            set
            {
                if (base.Status != value)
                {
                    base.Status = value;

                    if (IsEditable)
                    {
                        UpgradeVersion();
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites DocumentId as the same GUID in uppercase "D" format (Guid.Parse throws if it is
        /// not a GUID) and switches to the actual FM1 revision. The revision setter does nothing if
        /// the revision is already the actual one.
        /// </summary>
        private void UpgradeVersion()
        {
            this.DocumentId = Guid.Parse(this.DocumentId).ToString("D").ToUpper();

            this.Fm1Revision = _fm1DirectoryService.GetActualFM1Revision();
        }

        /// <summary>
        /// Clears values that may be invalid in the current revision. A directory counts as updated
        /// when its AnalyticType does not occur in the old revision. Example: old AnalyticTypes
        /// {10, 20} and new {10, 25}, where 25 has DataCode 7, clear every DIRECTORY field with
        /// DataCode 7. KATO_CITY fields are not touched.
        /// </summary>
        public void ResetValuesForUpdatedDics(FM1Revision oldRevision)
        {
            if (this.Fm1Revision.Equals(oldRevision))
                return;

            var oldDics = oldRevision.GetAllDirectory().Select(d => d.AnalyticType);
            // Old directories are matched by AnalyticType, while the set that is kept holds
            // DataCode values, because fields are linked to directories by DataCode.
            var changedDics = new HashSet<long>(this.Fm1Revision.GetAllDirectory().Where(d => !oldDics.Contains(d.AnalyticType)).Select(d => d.DataCode));
            // DataCode.Value throws if a DIRECTORY field has no DataCode. Each stored value of a
            // matching field, one per row for repeated fields, is set to null.
            _fields.Where(f => f.DataType == DataType.DIRECTORY && changedDics.Contains(f.DataCode.Value)).ToList().ForEach(f =>
                {
                    var dv = _fieldPropertyMap.GetFieldValue(f);
                    dv.ForEach(v => _fieldPropertyMap.SetValue((ViewModelAdaptor.ViewModelValue)v, null));
                });

        }


        public override FM1Revision Fm1Revision
        {
            get { return base.Fm1Revision; }
            protected set
            {
                // A null value throws on Equals; the same revision again leaves every per-revision
                // structure untouched.
                if (!value.Equals(base.Fm1Revision))
                {
                    var oldRevision = base.Fm1Revision;

                    // The base value is set first so that this.Fm1Revision.ID below reads the new
                    // revision.
                    base.Fm1Revision = value;

                    this._fields = _ruleService.GetFields(this.Fm1Revision.ID);
                    this.Required =
                        new ObservableDictionary<string, Visibility>(
                            this._fields.ToDictionary(f => f.ID, f => Visibility.Hidden));
                    this.Visible =
                        new ObservableDictionary<string, Visibility>(
                            this._fields.ToDictionary(f => f.ID, f => Visibility.Visible));
                    // Codes is recreated so that directory lists load lazily from the new
                    // revision's directories.
                    this.Codes = new DirectoryValues(this.Fm1Revision, this._fields, _ruleService, _directoryService, "Codes");
                    this.MaxLength =
                        new ObservableDictionary<string, int>(
                            this._fields.ToDictionary(f => f.ID, f => 1000));

                    // Rebuilt because Required and Visible were just replaced, and the map is
                    // built around them.
                    this._fieldPropertyMap = new FM1FieldPropertyMap(this, Required, Visible);
                    this._rules =
                        new RulesCache(
                            _ruleService.GetBooleanValueRules(this.Fm1Revision.ID),
                            _ruleService.GetDataFormatRules(this.Fm1Revision.ID),
                            _ruleService.GetCompareValueRules(this.Fm1Revision.ID),
                            _ruleService.GetNumericValueRules(this.Fm1Revision.ID),
                            _ruleService.GetRequirementRules(this.Fm1Revision.ID),
                            _ruleService.GetDirectoryValueRules(this.Fm1Revision.ID));

                    // On the first assignment there is no old revision, so nothing is cleared;
                    // after that, fields of directories new to this revision are reset.
                    if (oldRevision != null)
                        this.ResetValuesForUpdatedDics(oldRevision);
                }
            }
        }

        /// <summary>
        /// True when there are unsaved edits; the save and next-stage commands test it, and
        /// ApplyRules also uses it for a while to detect that a pass changed something.
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }
            set { Set(() => IsChanged, ref _isChanged, value); }
        }

        /// <summary>
        /// Editable means an editing or rework status plus the FM1_Save permission. The result is
        /// computed once and cached in _isEditable, so later Status changes do not recompute it;
        /// only the private setter replaces it.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return (bool)(_isEditable ?? (_isEditable =
                    (Status == FM1Message.Statuses.SFM_Create_Editing || Status == FM1Message.Statuses.SFM_Create_Rework)
                    && _membershipService.HasUserPermission(_membershipService.GetCurrentUser(), CorePermission.FM1_Save)));
            }
            private set { Set<bool?>(() => IsEditable, ref _isEditable, value); }
        }

        /// <summary>
        /// Control review or control rework status plus the FM1_PrevStage permission; computed on
        /// first read and cached, with no setter to reset it.
        /// </summary>
        public bool IsControllable
        {
            get
            {
                return (bool)(_isControllable ?? (_isControllable =
                    (Status == FM1Message.Statuses.SFM_Control_Review || Status == FM1Message.Statuses.SFM_Control_Rework)
                        && _membershipService.HasUserPermission(_membershipService.GetCurrentUser(), CorePermission.FM1_PrevStage)));
            }
        }

        #region First-level Commands

        /// <summary>
        /// Saves without running the rules. On success IsChanged is cleared; on failure it stays
        /// true, which ToNextStageCommand checks to detect a failed save.
        /// </summary>
        public ICommand SaveWithoutValidationCommand
        {
            get
            {
                return _saveWithoutValidationCommand
                    ?? (_saveWithoutValidationCommand = new RelayCommand(() =>
                    {
                        try
                        {
                            _fm1EditViewModelEventHandler.Save(this);
                            this.IsChanged = false;

                            MessageBox.Show("Информационное сообщение успешно сохранено", "Сохранение", MessageBoxButton.OK);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка в процессе сохранения", MessageBoxButton.OK);
                        }
                    }, () => IsEditable && IsChanged));

            }
        }

        public ICommand ValidateCommand
        {
            get
            {
                return _validateCommand
                    ?? (_validateCommand = new RelayCommand(() =>
                    {
                        // Passing true shows a message box when the document passes; failures show
                        // the error dialog either way.
                        this.Validate(true);
                    }));
            }
        }

        public ICommand ToNextStageCommand
        {
            get
            {
                return _toNextStageCommand
                    ?? (_toNextStageCommand = new RelayCommand(() =>
                    {
                        // Failed validation has already shown the error dialog inside Validate, so
                        // nothing more is done here.
                        if (this.Validate(false))
                        {
                            try
                            {
                                // Pending edits are saved first; when the save fails, IsChanged
                                // stays true and the stage change is abandoned.
                                if (this.SaveWithoutValidationCommand.CanExecute(null))
                                {
                                    this.SaveWithoutValidationCommand.Execute(null);
                                    if (this.IsChanged)
                                        return;
                                }

                                _fm1EditViewModelEventHandler.ToNextStage(this);

                                MessageBox.Show("Информационное сообщение передано на следующую стадию", "Передача на следующую стадию", MessageBoxButton.OK);
                                this.CloseForm();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Ошибка в процессе передачи документа на следующую стадию", MessageBoxButton.OK);
                            }
                        }
                    }, () => this.CanExecuteToNextStageCommand));
            }
        }

        private bool? _canExecuteToNextStageCommand;

        /// <summary>
        /// Editable plus the FM1_NextStage permission, cached on first read; SwitchDocumentType
        /// forces it to true through the private setter.
        /// </summary>
        public bool CanExecuteToNextStageCommand
        {
            get
            {
                return (bool)(_canExecuteToNextStageCommand ?? (_canExecuteToNextStageCommand =
                    this.IsEditable && _membershipService.HasUserPermission(_membershipService.GetCurrentUser(), CorePermission.FM1_NextStage)));
            }
            private set { Set<bool?>(() => this.CanExecuteToNextStageCommand, ref _canExecuteToNextStageCommand, value); }
        }

        public ICommand ToPrevStageCommand
        {
            get
            {
                return _toPrevStageCommand
                    ?? (_toPrevStageCommand = new RelayCommand(() =>
                    {
                        try
                        {
                            // Only for controllable documents; the handler returns the message to
                            // its previous stage, then the form closes.
                            _fm1EditViewModelEventHandler.ToPreviousStage(this);

                            MessageBox.Show("Информационное сообщение возвращено на предыдущую стадию", "Возврат на предыдущую стадию", MessageBoxButton.OK);
                            this.CloseForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка в процессе возврата документа на предыдущую стадию", MessageBoxButton.OK);
                        }

                    }, () => this.IsControllable));
            }
        }

        /// <summary>
        /// Unlike SaveWithoutValidationCommand, this saves only after every rule passes; otherwise
        /// the error dialog is shown and nothing is saved.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand
                    ?? (_saveCommand = new RelayCommand(() =>
                    {
                        try
                        {
                            if (this.Validate(false))
                            {
                                _fm1EditViewModelEventHandler.Save(this);
                                this.IsChanged = false;

                                MessageBox.Show("Информационное сообщение успешно сохранено", "Сохранение", MessageBoxButton.OK);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка в процессе сохранения", MessageBoxButton.OK);
                        }
                    }, () => this.IsEditable && IsChanged));
            }
        }

        public ICommand ExcludeCommand
        {
            get
            {
                return _excludeCommand
                    ?? (_excludeCommand = new RelayCommand(() =>
                    {
                        // Pending edits are saved before the confirmation question, so they are
                        // saved even if the user then answers No.
                        if (this.SaveWithoutValidationCommand.CanExecute(null))
                            this.SaveWithoutValidationCommand.Execute(null);

                        if (MessageBox.Show("Вы действительно хотите исключить документ из обработки?", "Подтверждение", MessageBoxButton.YesNo)
                            == MessageBoxResult.Yes)
                        {
                            // Exceptions from the exclusion are not caught in this command.
                            _fm1EditViewModelEventHandler.Exclude(this);
                        }

                    }, () => this.CanExecuteExcludeCommand));
            }
        }

        /// <summary>
        /// Computed on every call rather than cached; true while the document is either editable or
        /// controllable.
        /// </summary>
        public bool CanExecuteExcludeCommand
        {
            get { return this.IsEditable || this.IsControllable; }
        }

        public ICommand SendCommand
        {
            get
            {
                return _sendCommand
                    ?? (_sendCommand = new RelayCommand(() =>
                    {
                        try
                        {
                            // Sends only a valid document, then closes the form with no success
                            // message.
                            if (this.Validate(false))
                            {
                                _fm1EditViewModelEventHandler.Send(this);
                                this.CloseForm();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка в процессе отправки сообщения", MessageBoxButton.OK);
                        }

                    }, () => this.IsControllable));
            }
        }

        /// <summary>
        /// Turns the current message into a new correction or replacement message. When the
        /// message's revision is not the actual one, a fresh view model is built on the actual
        /// revision, filled from the stored message, and switched there, and this form is replaced
        /// by a new one. Otherwise this object is reset in place.
        /// </summary>
        private void SwitchDocumentType(DirectoryValueEnums.FM1MessageKind kind)
        {
            var currentFM1Revision = _fm1DirectoryService.GetActualFM1Revision();

            if (!this.Fm1Revision.Equals(currentFM1Revision))
            {
                var vm = new FM1EditViewModel(_fm1EditViewModelEventHandler, _fm1DirectoryService, _ruleService, _directoryService,
                    _membershipService, _environmentService, _viewBuilderService, _fm1MessagesService, _registrationRequestService, currentFM1Revision.ID, _sfmUser);

                // Fills the new model from the stored message by this message's ID, then clears
                // values of directories that did not exist in the old revision.
                _fm1MessagesService.FillFM1EditViewModel(this.ID, vm);
                vm.ResetValuesForUpdatedDics(this.Fm1Revision);
                // The new model's revision already equals the actual one, so this call takes the
                // in-place branch below.
                vm.SwitchDocumentType(kind);

                // This form is closed before the replacement form is created and shown.
                this.CloseCommand.Execute(null);

                var form = _viewBuilderService.GetFM1EditForm(vm);
                DALDATIX.Common.Logics.MdiWorkLogic.AddToWindowItemsMenu(form);
                form.Show();
            }
            else
            {
                // ID 0 together with a new GUID makes the next save create a new message instead
                // of overwriting the original.
                ID = 0;
                DocumentId = System.Guid.NewGuid().ToString("D").ToUpper(); 
                this.DocumentTypeCode = (int)kind;
                // Status is set while the cached IsEditable still holds its earlier value, so that
                // value decides whether the Status setter runs UpgradeVersion.
                this.Status = FM1Message.Statuses.SFM_Create_Editing;
                this.CanExecuteToNextStageCommand = true;
                // Clearing the caches makes the correct and replace permissions recompute from the
                // new status on their next read.
                _canExecuteCorrectCommand = null;
                _canExecuteReplaceCommand = null;

                this.FillSfmInfo();

                // Forced true through the private setter because the cached value reflects the old
                // status; participants are unlocked the same way.
                this.IsEditable = true;
                foreach (var p in Participants)
                {
                    p.IsEditable = true;
                }
            }
        }

        public ICommand CorrectCommand
        {
            get
            {
                return _correctCommand
                    ?? (_correctCommand = new RelayCommand(() =>
                    {
                        SwitchDocumentType(DirectoryValueEnums.FM1MessageKind.Adjustment);
                        // Runs after the switch so the command stays disabled on this model; in
                        // the other-revision branch this model's form has already been closed.
                        this.CanExecuteCorrectCommand = false;
                    }, () => this.CanExecuteCorrectCommand));
            }
        }

        private bool? _canExecuteCorrectCommand;

        public bool CanExecuteCorrectCommand
        {
            get
            {
                // Offered only when the receipt for the message reported an error and the user may
                // save FM1 messages; cached on first read.
                return (bool)(_canExecuteCorrectCommand ?? (_canExecuteCorrectCommand =
                    this.Status == FM1Message.Statuses.SFM_ReceivedReceipt_Error && _membershipService.HasUserPermission(_membershipService.GetCurrentUser(), CorePermission.FM1_Save)));
            }
            private set { Set<bool?>(() => this.CanExecuteCorrectCommand, ref _canExecuteCorrectCommand, value); }
        }

        public ICommand ReplaceCommand
        {
            get
            {
                return _replaceCommand
                    ?? (_replaceCommand = new RelayCommand(() =>
                    {
                        SwitchDocumentType(DirectoryValueEnums.FM1MessageKind.Modification);
                        this.CanExecuteReplaceCommand = false;
                    }, () => this.CanExecuteReplaceCommand));
            }
        }

        private bool? _canExecuteReplaceCommand;

        public bool CanExecuteReplaceCommand
        {
            get
            {
                // Offered only when a receipt without error was received and the user may save FM1
                // messages; cached on first read.
                return (bool)(_canExecuteReplaceCommand ?? (_canExecuteReplaceCommand =
                    this.Status == FM1Message.Statuses.SFM_ReceivedReceipt && _membershipService.HasUserPermission(_membershipService.GetCurrentUser(), CorePermission.FM1_Save)));
            }
            private set { Set<bool?>(() => this.CanExecuteReplaceCommand, ref _canExecuteReplaceCommand, value); }
        }

        #endregion

        /// <summary>
        /// Each reference model shares this model's caches, dictionaries and Errors, and gets the
        /// IsEditable value current at its creation. Its property changes rerun the rules and
        /// verify the field at the matching path; unlike the participant handler, this one does not
        /// set IsChanged itself.
        /// </summary>
        protected override FM1ReferenceModel CreateFM1Reference(int index)
        {
            var fm1Ref = new FM1ReferenceModel("FM1References", index,
                _valuesCache, Codes, Required, Visible, MaxLength, Errors, IsEditable);

            fm1Ref.PropertyChanged += (s, a) =>
            {
                ApplyRules();
                if (!String.IsNullOrEmpty(a.PropertyName))
                    VerifyRulesForField(String.Format("FM1References[{0}].", index) + a.PropertyName);
            };

            return fm1Ref;
        }

        public RelayCommand AddFM1ReferenceCommand
        {
            get
            {
                return _addFM1ReferenceCommand
                    ?? (_addFM1ReferenceCommand = new RelayCommand(() =>
                    {
                        // Rules are suspended while the new row is created and filled, then
                        // EndInit runs them once for the whole row.
                        this.BeginInit();
                        {
                            _SelectedFM1Reference = AddFM1Reference(null, null, null);

                            this.IsChanged = true;
                        }
                        this.EndInit();
                    }, () => this.IsEditable));
            }
        }

        public RelayCommand RemoveFM1ReferenceCommand
        {
            get
            {
                return _removeFM1ReferenceCommand
                    ?? (_removeFM1ReferenceCommand = new RelayCommand(() =>
                    {
                        // Removal needs a selected row and an editable document; the rules are not
                        // rerun here.
                        this.FM1References.Remove(_SelectedFM1Reference);

                        this.IsChanged = true;
                    }, () => _SelectedFM1Reference != null && this.IsEditable));
            }
        }

        /// <summary>
        /// Same wiring as CreateFM1Reference, with both addresses created empty; a participant edit
        /// also marks the document changed.
        /// </summary>
        protected override FM1ParticipantModel CreateParticipant(int index)
        {
            string vmPropertyPrefix = String.Format("Participants[{0}].", index);

            var part = new FM1ParticipantModel("Participants", index,
                _valuesCache, Codes, Required, Visible, MaxLength, Errors, IsEditable);
            part.Address = new FM1AddressModel();
            part.RealAddress = new FM1AddressModel();

            part.PropertyChanged += (s, a) =>
            {
                // Founder selection inside a participant changes nothing in the data, so it
                // neither reruns rules nor sets IsChanged.
                if (a.PropertyName == "_SelectedFounderIndex")
                    return;

                // An empty name (all properties changed) reruns the rules without marking the
                // document changed.
                if (!String.IsNullOrEmpty(a.PropertyName) && a.PropertyName[0] != '_')
                    this.IsChanged = true;
                ApplyRules();
                if (!String.IsNullOrEmpty(a.PropertyName))
                    VerifyRulesForField(vmPropertyPrefix + a.PropertyName);
            };

            return part;
        }

        public RelayCommand AddParticipantCommand
        {
            get
            {
                return _addParticipantCommand
                    ?? (_addParticipantCommand = new RelayCommand(() =>
                    {
                        // Same suspend-and-resume around the new row as AddFM1ReferenceCommand.
                        this.BeginInit();
                        {
                            _SelectedParticipant = AddParticipant();

                            this.IsChanged = true;
                        }
                        this.EndInit();
                    }, () => this.IsEditable));
            }
        }

        public RelayCommand RemoveParticipantCommand
        {
            get
            {
                return _removeParticipantCommand
                    ?? (_removeParticipantCommand = new RelayCommand(() =>
                    {
                        // Needs a selected participant and an editable document; the rules are not
                        // rerun here.
                        this.Participants.Remove(_SelectedParticipant);

                        this.IsChanged = true;
                    }, () => _SelectedParticipant != null && this.IsEditable));
            }
        }

        public ICommand PrintPreviewCommand
        {
            get
            {
                return _printPreviewCommand
                    ?? (_printPreviewCommand = new RelayCommand(() =>
                    {
                        // Opens the read-only view form over this same model, titled with a
                        // localized string.
                        var form = _viewBuilderService.GetFM1ViewForm(this);

                        form.Text = "ReceiptControl.FormTitle".ResolveLocalizedValue<FM1EditViewModel>();
                        form.Show();
                    }));
            }
        }

        #region IDocumentViewModel Members

        public Guid VersionCode
        {
            get { return Fm1Revision.ID; }
        }

        public long VersionId
        {
            get { return this.Fm1Revision.FM1Version; }
        }

        #endregion

        #region ISLCErrorListener Members

        /// <summary>
        /// The rule engine passes values that this model created; the cast throws
        /// InvalidCastException for any other DocumentFieldValue type.
        /// </summary>
        DocumentFieldValue IDocumentViewModel.GetContextValue(DocumentFieldValue context, DocumentField field)
        {
            return _fieldPropertyMap.GetContextValue((ViewModelAdaptor.ViewModelValue)context, field);
        }

        void ISLCErrorListener.SetError(DocumentFieldValue fieldValue, string error, string errorKz)
        {
            // The rule supplies two texts; the Kazakh one is used when the interface language is
            // Kazakh, otherwise the other one.
            _fieldPropertyMap.SetError((ViewModelAdaptor.ViewModelValue)fieldValue, _language == Language.Kazakh ? errorKz : error);
        }

        #endregion

        #region IEditableDocument members

        /// <summary>
        /// Requirement rules call these setters to switch required markers, visibility and values
        /// through the field map.
        /// </summary>
        void IEditableDocument.SetRequired(DocumentFieldValue fieldValue, bool value)
        {
            _fieldPropertyMap.SetRequired((ViewModelAdaptor.ViewModelValue)fieldValue, value);
        }

        void IEditableDocument.SetHidden(DocumentFieldValue fieldValue, bool value)
        {
            _fieldPropertyMap.SetHidden((ViewModelAdaptor.ViewModelValue)fieldValue, value);
        }

        void IEditableDocument.SetValue(DocumentFieldValue fieldValue, string value)
        {
            _fieldPropertyMap.SetValue((ViewModelAdaptor.ViewModelValue)fieldValue, value);
        }

        #endregion

        #region IDocumentViewModel Members

        void IDocumentViewModel.SetDefaultValue(DocumentField field)
        {
            _fieldPropertyMap.SetDefaultValue(field);
        }

        List<DocumentFieldValue> IDocumentViewModel.GetFieldValue(DocumentField field)
        {
            return _fieldPropertyMap.GetFieldValue(field);
        }

        #endregion

        /// <summary>
        /// Suspends rule handling until EndInit; calls must be paired, or rules and IsChanged
        /// tracking stay off.
        /// </summary>
        private void BeginInit()
        {
            _inited = false;
        }

        /// <summary>
        /// Turns rule handling back on and applies all rules once; this is also the first time the
        /// rules run after construction.
        /// </summary>
        public void EndInit()
        {
            _inited = true;
            this.ApplyRules();
        }

        /// <summary>
        /// Repeats the rule passes until a pass changes nothing, using IsChanged as the "something
        /// changed" flag and restoring the user's own IsChanged afterwards.
        /// </summary>
        private void ApplyRules()
        {
            if (!_inited) return;

            var wasChanged = IsChanged;
            var maxCycle = 16;

            do
            {
                // Requirement rules run with _inited false, so the required or hidden switches
                // they make do not count as a change and do not trigger nested rule runs.
                _inited = false;
                IsChanged = false;

                foreach (var rule in _rules.RequirementRules)
                {
                    // Each rule has its own try, so one rule that throws does not keep the rest of
                    // the pass from running.
                    try { rule.Apply(this._viewModelAdaptor, this); }
                    catch { }
                }
                // Value, assign and boolean rules run with _inited true, so a property they change
                // goes through RaisePropertyChanged, sets IsChanged and asks for another pass.
                _inited = true;

                foreach (var rule in _rules.NumericValueRules)
                {
                    try { rule.Apply(_viewModelAdaptor, this); }
                    catch { }
                }

                foreach (var rule in _rules.AssignValueRules)
                {
                    try { rule.Apply(_viewModelAdaptor, this); }
                    catch { }
                }

                foreach (var rule in _rules.BooleanValueRules)
                {
                    try { rule.Apply(_viewModelAdaptor, this); }
                    catch { }
                }
            } while (--maxCycle > 0 && IsChanged);

            if (maxCycle == 0)
                throw new InvalidOperationException("Обнаружена циклическая зависимость при применении правил СЛК.");

            // Not reached when the exception above is thrown.
            IsChanged = wasChanged;
        }

        /// <summary>
        /// Checks the whole document. The verify calls report failures back through this model,
        /// filling _errors, and the error count decides the result.
        /// </summary>
        private bool IsValid()
        {
            _errors.Clear();

            foreach (var rule in _rules.RequirementRules)
                rule.Verify(this._viewModelAdaptor, this);

            // When a required field is missing, no further rule group runs, so only requirement
            // errors are shown.
            if (_errors.Count == 0)
            {
                foreach (var rule in _rules.DataFormatRules)
                    rule.Verify(this._viewModelAdaptor, this);

                foreach (var rule in _rules.NumericValueRules)
                    rule.Verify(this._viewModelAdaptor, this);

                foreach (var rule in _rules.CompareValueRules)
                    rule.Verify(this._viewModelAdaptor, this);

                foreach (var rule in _rules.DirectoryValueRules)
                    rule.Verify(this._viewModelAdaptor, this);

                foreach (var rule in _rules.BooleanValueRules)
                    rule.Verify(this._viewModelAdaptor, this);
            }

            return _errors.Count == 0;
        }

        private bool Validate(bool showSuccess)
        {
            bool valid = IsValid();
            if (valid)
            {
                if (showSuccess)
                    MessageBox.Show("Проверка документа пройдена", "Валидация");
            }
            else
            {
                // The dialog is modal and lists the collected Errors.
                var errorsForm = new FM1ValidationErrosControl(this.Errors);

                errorsForm.ShowDialog();
            }

            return valid;
        }

        /// <summary>
        /// While rules are active, every property change except IsChanged reruns the rules and
        /// verifies that field; names starting with '_' are treated as UI state and do not mark the
        /// document changed. The event itself is always raised. propertyName must be non-empty,
        /// since its first character is read.
        /// </summary>
        public override void RaisePropertyChanged<T>(string propertyName, T oldValue = default (T), T newValue = default (T), bool broadcast = false)
        {
            if (_inited)
            {
                if (propertyName != "IsChanged")
                {
                    if (propertyName[0] != '_')
                        this.IsChanged = true;
                    ApplyRules();
                    VerifyRulesForField(propertyName);
                }
            }

            base.RaisePropertyChanged(propertyName, oldValue, newValue, broadcast);
        }

        /// <summary>
        /// Verifies only the field behind one property path, one rule group at a time, stopping at
        /// the first group that leaves an error. Compare rules are checked only in IsValid, not
        /// here.
        /// </summary>
        private void VerifyRulesForField(string propertyName)
        {
            if (!_inited) return;

            // Paths the field map cannot resolve, or whose field is not in this revision, are left
            // unchecked.
            var dfID = _fieldPropertyMap.GetFieldID(propertyName);
            if (String.IsNullOrEmpty(dfID))
                return;

            var df = _fields.FirstOrDefault(x => x.ID == dfID);
            if (df == null)
                return;

            // Clearing the entry first ensures the key exists for the reads below and that an old
            // message does not survive a now-valid value.
            Errors[propertyName] = null;

            foreach (var rule in _rules.RequirementRules.Where(x => x.DocumentField.ID == df.ID))
            {
                rule.Verify(_viewModelAdaptor, this);
            }
            if (!String.IsNullOrEmpty(_errors[propertyName]))
                return;

            foreach (var rule in _rules.DataFormatRules.Where(x => x.DocumentField.ID == df.ID))
            {
                rule.Verify(_viewModelAdaptor, this);
            }
            if (!String.IsNullOrEmpty(_errors[propertyName]))
                return;

            foreach (var rule in _rules.NumericValueRules.Where(x => x.DocumentField.ID == df.ID))
            {
                rule.Verify(_viewModelAdaptor, this);
            }
            if (!String.IsNullOrEmpty(_errors[propertyName]))
                return;

            foreach (var rule in _rules.DirectoryValueRules.Where(x => x.DocumentField.ID == df.ID))
                rule.Verify(_viewModelAdaptor, this);
            if (!String.IsNullOrEmpty(_errors[propertyName]))
                return;

            foreach (var rule in _rules.BooleanValueRules.Where(x => x.DocumentField.ID == df.ID))
                rule.Verify(_viewModelAdaptor, this);
        }

        #region IDataErrorInfo Members

        string IDataErrorInfo.Error
        {
            // No object-level error; errors are reported per property path only.
            get { return null; }
        }

        string IDataErrorInfo.this[string columnName]
        {
            // Binding paths look up the same keys that VerifyRulesForField and the rules write; a
            // path with no entry, or an entry cleared to null, shows no error.
            get
            {
                if (this.Errors.ContainsKey(columnName))
                    return this.Errors[columnName];
                return null;
            }
        }

        #endregion
    }
}
