/*
 * Edits one participant of a form: directory-coded fields, each with a read-only text looked up
 * when its code changes, plus identity, contact and address data. It owns a bank model with
 * correspondent banks, a company model and a list of founders. Their change events are forwarded
 * as the participant's own property changes, so bindings on the participant refresh. Commands add
 * and remove correspondent banks and founders, are enabled only while the part is editable, and
 * select each new item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using DALDATIX.Core.Common.BL.Interfaces;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;

namespace DALDATIX.Core.PL.Models
{
    public class FM1ParticipantModel : FM1EditPartViewModel
    {
        /// <summary>
        /// The participant passes an empty view-model property name to the base. Its company part
        /// instead gets "Company" and a full name built from this participant's name.
        /// </summary>
        internal FM1ParticipantModel(string fullCollectionPropertyName, int index,
            FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes,
            ObservableDictionary<string, Visibility> required,
            ObservableDictionary<string, Visibility> visible,
            ObservableDictionary<string, int> maxLength,
            Dictionary<string, string> errors,
            bool isEditable) :
            base(fullCollectionPropertyName, "", index, dirValues, codes, required, visible, maxLength, errors,
                isEditable)
        {
            Bank = new FM1ParticipantBankModel(dirValues, codes, required, visible);
            // Any change inside the bank, whatever its name, is announced as a single "Bank"
            // change on the participant.
            Bank.PropertyChanged += (s, a) => { RaisePropertyChanged(BankPropertyName); };
            Company = new FM1ParticipantCompanyModel(GetFullPropertyName("Company"), "Company", -1, dirValues, codes, required, visible, maxLength, errors,
                isEditable);
            // Company changes are re-raised under the name the company's GetVMPropertyName returns
            // for the changed property. Each company field therefore keeps its own notification
            // rather than one shared name.
            Company.PropertyChanged += (s, a) => { RaisePropertyChanged(((FM1ParticipantCompanyModel)s).GetVMPropertyName(a.PropertyName)); };
                    
            // As with the bank's default country, the citizenship code is resolved into a static
            // field shared by all participants. It is looked up again only while that field is
            // zero.
            if (DefaultCitizenCode == 0)
                DefaultCitizenCode = dirValues.GetDirectoryCode(DirectoryDataCode.Country, DefaultCitizenExtraCode);

            // Setting the code fills Citizen from the country directory right away.
            CitizenCode = DefaultCitizenCode;
            // The private setter raises a Document change; no forwarding of the document's own
            // changes is set up here.
            Document = new IdentityDocumentViewModel(dirValues);
        }

        #region Роли участников

        private string _role;

        public string Role
        {
            get { return _role; }
            private set { Set("Role", ref _role, value); }
        }

        private long _roleCode;

        public long RoleCode
        {
            get { return _roleCode; }
            set
            {
                // The role text is looked up only on a real change of the code. A change to 0 is
                // looked up too, with false as the last argument.
                if (Set("RoleCode", ref _roleCode, value))
                    Role = dirValues.GetDirectoryValue(DirectoryDataCode.ParticipantRole, value, value != 0);
            }
        }

        #endregion Роли участников

        #region Категории клиентов

        private string _clientSFM;

        public string ClientSFM
        {
            get { return _clientSFM; }
            private set { Set("ClientSFM", ref _clientSFM, value); }
        }

        private long _clientSFMCode;

        public long ClientSFMCode
        {
            get { return _clientSFMCode; }
            set
            {
                // The client category text comes from the ClientSFM directory by the same
                // change-only rule.
                if (Set("ClientSFMCode", ref _clientSFMCode, value))
                    ClientSFM = dirValues.GetDirectoryValue(DirectoryDataCode.ClientSFM, value, value != 0);
            }
        }

        #endregion Категории клиентов

        #region Виды клиента

        private string _kind;

        public string Kind
        {
            get { return _kind; }
            private set { Set("Kind", ref _kind, value); }
        }

        private long _kindCode;

        public long KindCode
        {
            get { return _kindCode; }
            set
            {
                if (Set("KindCode", ref _kindCode, value))
                    Kind = dirValues.GetDirectoryValue(DirectoryDataCode.ParticipantKind, value, value != 0);
            }
        }

        #endregion Виды клиента

        #region Гражданство

        private string _citizen;

        public string Citizen
        {
            get { return _citizen; }
            private set { Set("Citizen", ref _citizen, value); }
        }

        private long _citizenCode;

        public long CitizenCode
        {
            get { return _citizenCode; }
            set
            {
                if (Set("CitizenCode", ref _citizenCode, value))
                    Citizen = dirValues.GetDirectoryValue(DirectoryDataCode.Country, value, value != 0);
            }
        }

        public static string DefaultCitizenExtraCode;
        public static long DefaultCitizenCode;

        #endregion Гражданство

        #region Субъект предпринимательства

        private string _type;

        public string Type
        {
            get { return _type; }
            // Type has a public setter, unlike the other texts, so it can be set without changing
            // TypeCode.
            set { Set("Type", ref _type, value); }
        }

        private long _typeCode;

        public long TypeCode
        {
            get { return _typeCode; }
            set
            {
                // A change to 0 is stored and announced but skips the block, so Type keeps its old
                // text and the founders stay.
                if (Set("TypeCode", ref _typeCode, value) && value != 0)
                {
                    Type = dirValues.GetDirectoryValue(DirectoryDataCode.ParticipantType, value, value != 0);
                    // Any change to another non-zero type empties the founder list. No Founders
                    // property change is raised here, only the collection's own event.
                    Founders.Clear();
                }
            }
        }

        #endregion Субъект предпринимательства

        #region Резидентность

        private string _foreignPerson;

        public string ForeignPerson
        {
            get { return _foreignPerson; }
            private set { Set("ForeignPerson", ref _foreignPerson, value); }
        }

        private long _foreignPersonCode;

        public long ForeignPersonCode
        {
            get { return _foreignPersonCode; }
            set
            {
                // The residence text uses the ForeignPublicPerson directory.
                if (Set("ForeignPersonCode", ref _foreignPersonCode, value))
                    ForeignPerson = dirValues.GetDirectoryValue(DirectoryDataCode.ForeignPublicPerson, value, value != 0);
            }
        }

        #endregion Резидентность

        #region Описание банка участника сделки

        /// <summary>
        /// This name is raised for any change inside Bank and when correspondent banks are added or
        /// removed.
        /// </summary>
        private const string BankPropertyName = "Bank";
        /// <summary>
        /// Банк.
        /// </summary>
        public FM1ParticipantBankModel Bank { get; private set; }

        #endregion Описание банка участника сделки

        #region Описание компании

        /// <summary>
        /// "Компания"
        /// </summary>
        public FM1ParticipantCompanyModel Company { get; private set; }

        #endregion Описание компании

        #region Учредители

        private const string FoundersPropertyName = "Founders";
        private ObservableCollection<FM1FounderModel> _founders = new ObservableCollection<FM1FounderModel>();

        public ObservableCollection<FM1FounderModel> Founders
        {
            get { return _founders; }
            private set
            {
                // Only references are compared and no notification is raised, so AddFounder raises
                // it explicitly.
                if (_founders != value)
                    _founders = value;
            }
        }

        public FM1FounderModel AddFounder()
        {
            // The field starts as an empty collection, so the list is replaced only when it is
            // null.
            Founders = Founders ?? new ObservableCollection<FM1FounderModel>();
            // Each founder shares this participant's cache, code lists and required and visible
            // dictionaries.
            var founder = new FM1FounderModel(dirValues, Codes, Required, Visible);
            Founders.Add(founder);
            RaisePropertyChanged(FoundersPropertyName);
            return founder;
        }

        #endregion Учредители

        #region Руководитель

        /// <summary>
        /// The chief's name object is created up front like the founder's, so its parts can be
        /// bound before any data is loaded.
        /// </summary>
        private FIOModel _chiefName = new FIOModel();

        public FIOModel ChiefName
        {
            get { return _chiefName; }
            set { Set("ChiefName", ref _chiefName, value); }
        }

        private bool _chiefNameIsNotDetermined;

        public bool ChiefNameIsNotDetermined
        {
            get { return _chiefNameIsNotDetermined; }
            // The flag is only stored and announced; ChiefName is not cleared when it is set.
            set { Set("ChiefNameIsNotDetermined", ref _chiefNameIsNotDetermined, value); }
        }
        #endregion Руководитель

        #region Регистрационный номер налогоплательщика

        /// <summary>
        /// This is a plain auto-property, so assigning RNN raises no property change, unlike the
        /// other fields.
        /// </summary>
        public string RNN { get; set; }

        #endregion Регистрационный номер налогоплательщика
        #region Предпринимательская деятельность

        #region ОКЭД

        private string _OKED;

        public string OKED
        {
            get { return _OKED; }
            private set { Set("OKED", ref _OKED, value); }
        }

        private long _OKEDCode;

        public long OKEDCode
        {
            get { return _OKEDCode; }
            set
            {
                // The activity code text comes from the OKED directory, again only on a real
                // change.
                if (Set("OKEDCode", ref _OKEDCode, value))
                    OKED = dirValues.GetDirectoryValue(DirectoryDataCode.OKED, value, value != 0);
            }
        }

        #endregion ОКЭД

        #endregion Предпринимательская деятельность

        #region Контрольные данные

        #region Идентификационный номер

        private string _identificationNumber;

        public string IdentificationNumber
        {
            get { return _identificationNumber; }
            set { Set("IdentificationNumber", ref _identificationNumber, value); }
        }

        #endregion Идентификационный номер

        #region Документ

        private IdentityDocumentViewModel _document;

        public IdentityDocumentViewModel Document
        {
            get { return _document; }
            private set { Set("Document", ref _document, value); }
        }

        #endregion Документ

        #region Дата рождения

        private DateTime? _birthday;

        public DateTime? Birthday
        {
            get { return _birthday; }
            set { Set("Birthday", ref _birthday, value); }
        }

        #endregion Дата рождения

        #region Место рождения

        private string _birthPlace;

        public string BirthPlace
        {
            get { return _birthPlace; }
            set { Set("BirthPlace", ref _birthPlace, value); }
        }

        #endregion Место рождения

        #region Юридический адрес

        private IAddress _address;
        private string _addressCountry;
        private long _addressCountryCode;

        public string AddressCountry
        {
            get { return _addressCountry; }
            private set { Set("AddressCountry", ref _addressCountry, value); }
        }

        public long AddressCountryCode
        {
            get { return _addressCountryCode; }
            set
            {
                // Any change of the code, including to 0, also calls Reset on the current address,
                // if one is attached.
                if (Set("AddressCountryCode", ref _addressCountryCode, value))
                {
                    AddressCountry = dirValues.GetDirectoryValue(DirectoryDataCode.Country, value, value != 0);
                    if (Address != null)
                        Address.Reset();
                }
            }
        }

        public IAddress Address
        {
            get { return _address; }
            set
            {
                // Each newly assigned FM1AddressModel gets a handler that announces any of its
                // changes as "Address". Other IAddress types are stored without forwarding.
                if (Set("Address", ref _address, value))
                    if (Address is FM1AddressModel)
                        ((FM1AddressModel)Address).PropertyChanged += (s, a) => { RaisePropertyChanged("Address"); };
            }
        }

        #endregion Юридический адрес

        #region Телефон

        private string _phone;

        public string Phone
        {
            get { return _phone; }
            set { Set("Phone", ref _phone, value); }
        }

        #endregion Телефон

        #region Адрес электронной почты

        private string _email;

        public string Email
        {
            get { return _email; }
            set { Set("Email", ref _email, value); }
        }

        #endregion Адрес электронной почты

        #region Почтовый адрес

        private IAddress _realAddress;
        private string _realAddressCountry;
        private long _realAddressCountryCode;

        public string RealAddressCountry
        {
            get { return _realAddressCountry; }
            private set { Set("RealAddressCountry", ref _realAddressCountry, value); }
        }

        public long RealAddressCountryCode
        {
            get { return _realAddressCountryCode; }
            set
            {
                if (Set("RealAddressCountryCode", ref _realAddressCountryCode, value))
                {
                    // As with the legal address, the text follows the code and the postal address,
                    // if any, is reset on every change.
                    RealAddressCountry = dirValues.GetDirectoryValue(DirectoryDataCode.Country, value, value != 0);
                    if (RealAddress != null)
                        RealAddress.Reset();
                }
            }
        }

        public IAddress RealAddress
        {
            get { return _realAddress; }
            set
            {
                // Changes inside an FM1AddressModel are announced as "RealAddress".
                if (Set("RealAddress", ref _realAddress, value))
                    if (RealAddress is FM1AddressModel)
                        ((FM1AddressModel)RealAddress).PropertyChanged +=
                            (s, a) => { RaisePropertyChanged("RealAddress"); };
            }
        }

        #endregion Почтовый адрес

        #region Другая дополнительная информация о физическом лице

        private string _additionalInfo;

        public string AdditionalInfo
        {
            get { return _additionalInfo; }
            set { Set("AdditionalInfo", ref _additionalInfo, value); }
        }

        #endregion Другая дополнительная информация о физическом лице

            #endregion Контрольные данные
        #region Команды и их обработка

        private RelayCommand _addCorrespondentBankCommand;
        /// <summary>
        /// Команда "Добавить банк-корреспондент"
        /// </summary>
        public RelayCommand AddCorrespondentBankCommand
        {
            get
            {
                // The command is built on first access and cached, so bindings get the same
                // instance afterwards.
                return _addCorrespondentBankCommand ??
                       (_addCorrespondentBankCommand = new RelayCommand(() =>
                       {
                           var bank = Bank.AddCorrespondentBank();
                           RaisePropertyChanged(BankPropertyName);
                           // Edits inside a correspondent bank are raised by that bank itself, so
                           // they never reach the Bank handler from the constructor. This handler
                           // re-raises each of its property names, such as BankName, directly on
                           // the participant.
                           bank.PropertyChanged += (s, a) => { RaisePropertyChanged(a.PropertyName); };
                           // The new bank becomes the selected one, which also enables the remove
                           // command.
                           _SelectedCorrespondentBank = bank;
                       }, () => IsEditable));
            }
        }

        private FM1BankModel _selectedCorrespondentBank;

        /// <summary>
        /// The leading underscore is part of the bound property name. The add command assigns to it
        /// so that a new bank is selected.
        /// </summary>
        public FM1BankModel _SelectedCorrespondentBank
        {
            get { return _selectedCorrespondentBank; }
            set { Set("_SelectedCorrespondentBank", ref _selectedCorrespondentBank, value); }
        }

        private int _selectedCorrespondentBankIndex;

        public int _SelectedCorrespondentBankIndex
        {
            get { return _selectedCorrespondentBankIndex; }
            set { Set("_SelectedCorrespondentBankIndex", ref _selectedCorrespondentBankIndex, value); }
        }

        private RelayCommand _removeCorrespondentBankCommand;
        /// <summary>
        /// Команда "Удалить банк-корреспондент"
        /// </summary>
        public RelayCommand RemoveCorrespondentBankCommand
        {
            get
            {
                return _removeCorrespondentBankCommand ??
                       (_removeCorrespondentBankCommand = new RelayCommand(() =>
                       {
                           // Removes the selected bank from the bank's list; if the bank is not in
                           // the list, ObservableCollection.Remove leaves the list unchanged. The
                           // command can run only with a selection and while the part is editable.
                           Bank.CorrespondentBanks.Remove(_SelectedCorrespondentBank);
                           // Bank is announced as well, since removing an item raises only the
                           // collection's own event.
                           RaisePropertyChanged(BankPropertyName);
                       }, () => _SelectedCorrespondentBank != null && IsEditable));
            }
        }

        private FM1FounderModel _selectedFounder;

        public FM1FounderModel _SelectedFounder
        {
            get { return _selectedFounder; }
            set { Set("_SelectedFounder", ref _selectedFounder, value); }
        }

        private int _selectedFounderIndex;

        public int _SelectedFounderIndex
        {
            get { return _selectedFounderIndex; }
            set { Set("_SelectedFounderIndex", ref _selectedFounderIndex, value); }
        }

        private RelayCommand _addFounderCommand;
        /// <summary>
        /// Команда "Добавить учредителя"
        /// </summary>
        public RelayCommand AddFounderCommand
        {
            get
            {
                return _addFounderCommand ??
                       (_addFounderCommand = new RelayCommand(() =>
                       {
                           // Unlike the bank command, AddFounder itself raises the Founders
                           // change, so only the forwarding handler and the selection are added
                           // here.
                           var founder = AddFounder();
                           // Founder edits are re-raised under the founder's own property names,
                           // for example FounderType or CompanyName.
                           founder.PropertyChanged += (s, a) => { RaisePropertyChanged(a.PropertyName); };
                           _SelectedFounder = founder;
                       }, () => IsEditable));
            }
        }

        private RelayCommand _removeFounderCommand;
        /// <summary>
        /// Команда "Удалить учредителя"
        /// </summary>
        public RelayCommand RemoveFounderCommand
        {
            get
            {
                return _removeFounderCommand ??
                       (_removeFounderCommand = new RelayCommand(() =>
                       {
                           // Removes the selected founder and announces Founders; the command is
                           // enabled only with a selected founder while the part is editable.
                           Founders.Remove(_SelectedFounder);
                           RaisePropertyChanged(FoundersPropertyName);
                       }, () => _SelectedFounder != null && IsEditable));
            }
        }

        #endregion Команды и их обработка
    }
}
