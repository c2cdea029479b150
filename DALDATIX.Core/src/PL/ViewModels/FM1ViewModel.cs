/*
 * Backs a WPF form that shows one revision of a form record. The public constructor loads the
 * revision by GUID, and assigning it builds the directory value cache that every code setter
 * except OrganizationCode uses to look up its display name. Each of those setters stores the code
 * through Set and writes the matching name only when the code changed, so the revision must be
 * assigned before any code is set to a new value. References and participants are kept in
 * observable collections, and their items come from overridable factory methods that receive their
 * position and the cache. Commands are created lazily on first read; reject, request-info, export
 * and certificate viewing are gated by per-user permission checks that are queried once and then
 * cached.
 */
using System;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Input;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common.BL.Interfaces;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PrintEngine;
using DALDATIX.Core.Utils;
using WPFLocalizeExtension.Extensions;

namespace DALDATIX.Core.PL.ViewModels
{
    /// <summary>
    /// ViewModel формы ФМ-1.
    /// </summary>
    public class FM1ViewModel : BaseIdViewModel
    {
        /// <summary>
        /// ctor.
        /// </summary>
        public FM1ViewModel(IDirectoryService directoryService, IFM1DirectoryService fm1DirectoryService, IFM1ViewModelEventHandler fm1ViewModelEventHandler, IMembershipService membershipService, IFM1MessagesService fm1MessagesService, Guid revisionGuid)
            : this(directoryService, fm1DirectoryService, fm1ViewModelEventHandler, membershipService, fm1MessagesService)
        {
            // No revision is loaded on this branch, so _valuesCache stays null and the participant
            // is created with a null cache. Code properties must not be changed to new values in
            // this mode, because their setters read the cache.
            if (IsInDesignMode)
            {
                // нужно в дизайн-тайме, чтобы отобразить форму
                AddParticipant();
            }
            else
            {
                // Assigning through the property rather than the field is what builds _valuesCache
                // and sets Version. fm1DirectoryService is used only here and is not stored.
                Fm1Revision = fm1DirectoryService.GetFM1RevisionByGuid(revisionGuid);
            }
        }

        /// <summary>
        /// Ревизия формы.
        /// </summary>
        public virtual FM1Revision Fm1Revision
        {
            get { return _fm1Revision; }
            protected set
            {
                // The reference check skips the rebuild when the same revision object is assigned
                // again, while a different object with equal data still gets a fresh cache. The
                // value must be non-null because its ID is read right after.
                if (!ReferenceEquals(value, _fm1Revision))
                {
                    _fm1Revision = value;
                    // The new cache replaces the old one, but references and participants created
                    // earlier were given the previous cache instance. Names already stored from
                    // earlier codes are not recomputed here.
                    _valuesCache = new FM1DirectriesValuesCache(_directoryService, _fm1Revision);
                    // Version holds the revision ID's ToString text in upper case.
                    Version = _fm1Revision.ID.ToString().ToUpper();
                }
            }
        }

        /// <summary>
        /// ctor.
        /// </summary>
        protected FM1ViewModel(IDirectoryService directoryService, IFM1DirectoryService fm1DirectoryService, IFM1ViewModelEventHandler fm1ViewModelEventHandler, IMembershipService membershipService, IFM1MessagesService fm1MessagesService)
        {
            // Only the services used after construction are kept in fields.
            _directoryService = directoryService;
            _fm1ViewModelEventHandler = fm1ViewModelEventHandler;
            _membershipService = membershipService;
            _fm1MessagesService = fm1MessagesService;

            string formTitle;
            // The resource key is built as "<short assembly name>:Resources:FM1ViewControl.Title",
            // so the lookup is scoped to the assembly that declares FM1ViewModel.
            var loct = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1ViewModel)), "FM1ViewControl.Title"));
            // The title is resolved once, for the current thread's UI culture, so a culture change
            // after construction does not update FormTitle.
            loct.ResolveLocalizedValue(out formTitle, System.Threading.Thread.CurrentThread.CurrentUICulture);
            FormTitle = formTitle;
        }

        #region members

        private readonly IDirectoryService _directoryService;
        private readonly IFM1ViewModelEventHandler _fm1ViewModelEventHandler;
        private readonly IMembershipService _membershipService;
        /// <summary>
        /// Null until Fm1Revision is first assigned. Every code-to-name lookup in the setters below
        /// reads it, and so do both item factories.
        /// </summary>
        protected FM1DirectriesValuesCache _valuesCache;
        /// <summary>
        /// Сервис для работы с историей статусов ФМ-1.
        /// </summary>
        protected readonly IFM1MessagesService _fm1MessagesService;

        /// <summary>
        /// Идентификатор записи в базе данных.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Written only by the Fm1Revision setter, which keeps _valuesCache in step with it.
        /// </summary>
        private FM1Revision _fm1Revision;

        /// <summary>
        /// Статус формы.
        /// </summary>
        public virtual MessageStatus Status
        {
            get { return _status; }
            set { Set(() => Status, ref _status, value); }
        }
        private MessageStatus _status;

        /// <summary>
        /// Регистрационный номер ФМ-1 (по журналу).
        /// </summary>
        public long? FM1Number
        {
            // Nullable, so a form without a journal number keeps null; the print title then
            // renders the number as empty.
            get { return _fm1Number; }
            set { Set(() => FM1Number, ref _fm1Number, value); }
        }
        private long? _fm1Number;

        /// <summary>
        /// Идентификаторы форм ФМ-1 ссылающиеся на текущую.
        /// </summary>
        public virtual ObservableCollection<DALDATIX.Core.BL.Models.FM1ReferenceModel> FM1References
        {
            get { return _fm1References; }
            private set { Set(() => FM1References, ref _fm1References, value); }
        }
        /// <summary>
        /// Starts as an empty collection, so bindings and AddFM1Reference have a list before any
        /// reference is added.
        /// </summary>
        private ObservableCollection<DALDATIX.Core.BL.Models.FM1ReferenceModel> _fm1References = new ObservableCollection<DALDATIX.Core.BL.Models.FM1ReferenceModel>();

        /// <summary>
        /// Создать модель ссылки на ФМ-1.
        /// </summary>
        /// <param name="index">Индекс в коллекции.</param>
        protected virtual FM1ReferenceModel CreateFM1Reference(int index)
        {
            // The collection name and index are passed along with the cache current at the time of
            // the call, and the remaining arguments are left null or false. Being virtual, a
            // derived view model can return its own model type here.
            return new FM1ReferenceModel("FM1References", index, _valuesCache, null, null, null, null, null, false);
        }

        /// <summary>
        /// Добавить ссылку на ФМ-1.
        /// </summary>
        public FM1ReferenceModel AddFM1Reference(string fm1Number, DateTime? operationDate, string operationNumber)
        {
            // The collection can only become null through the private setter; this guard
            // re-creates it instead of failing on Count.
            if (FM1References == null)
                FM1References = new ObservableCollection<FM1ReferenceModel>();

            // The count taken before adding is the new item's index, so it equals its position.
            // With two references already present, the new one gets index 2.
            var model = CreateFM1Reference(FM1References.Count);
            model.FM1Number = fm1Number;
            model.OperationDate = operationDate;
            model.OperationNumber = operationNumber;
            // The fields are filled before the model joins the collection, so anything observing
            // CollectionChanged sees a populated item.
            FM1References.Add(model);
            return model;
        }

        /// <summary>
        /// Дата регистрации ФМ-1 в уполномоченном органе.
        /// </summary>
        public DateTime? FM1Date
        {
            get { return _fm1Date; }
            set { Set(() => FM1Date, ref _fm1Date, value); }
        }
        private DateTime? _fm1Date;

        /// <summary>
        /// Тип документа ФМ-1.
        /// </summary>
        public string DocumentType
        {
            get { return _documentType; }
            private set { Set(() => DocumentType, ref _documentType, value); }
        }
        private string _documentType;

        /// <summary>
        /// Код типа документа ФМ-1.
        /// </summary>
        public long DocumentTypeCode
        {
            get { return _documentTypeCode; }
            set
            {
                // Set reports whether the code changed, and only then is the name looked up, so
                // assigning the same code twice does no lookup. The cache gets false as its third
                // argument for code 0 and true for any other code. For example, 0 passes false and
                // 3 passes true.
                if (Set(() => DocumentTypeCode, ref _documentTypeCode, value))
                    DocumentType = _valuesCache.GetDirectoryValue(DirectoryDataCode.DocumentType, value, value != 0);
            }
        }
        private long _documentTypeCode;

        /// <summary>
        /// Статус проведения операции.
        /// </summary>
        public string OperationStatus
        {
            get { return _operationStatus; }
            private set { Set(() => OperationStatus, ref _operationStatus, value); }
        }
        private string _operationStatus;

        /// <summary>
        /// Код статуса проведения операции.
        /// </summary>
        public long OperationStatusCode
        {
            get { return _operationStatusCode; }
            set
            {
                // Same rule as DocumentTypeCode, applied to the operation-status directory.
                // OperationStatus has a private setter, so this is the only way its name changes.
                if (Set(() => OperationStatusCode, ref _operationStatusCode, value))
                    OperationStatus = _valuesCache.GetDirectoryValue(DirectoryDataCode.OperationStatus, value, value != 0);
            }
        }
        private long _operationStatusCode;

        /// <summary>
        /// Дата и время проведения операции.
        /// </summary>
        public DateTime? OperationDateTime
        {
            get { return _operationDateTime; }
            set { Set(() => OperationDateTime, ref _operationDateTime, value); }
        }
        private DateTime? _operationDateTime;

        /// <summary>
        /// Наименование признака необычной сделки.
        /// </summary>
        public string Reason
        {
            get { return _reason; }
            set { Set(() => Reason, ref _reason, value); }
        }
        private string _reason;

        /// <summary>
        /// Код признака необычной сделки.
        /// </summary>
        public long ReasonCode
        {
            get { return _reasonCode; }
            set
            {
                // Reason has a public setter, so a bound view can overwrite the name; it is
                // recomputed only when ReasonCode itself changes to a different value.
                if (Set(() => ReasonCode, ref _reasonCode, value))
                    Reason = _valuesCache.GetDirectoryValue(DirectoryDataCode.SubmissionReason, value, value != 0);
            }
        }
        private long _reasonCode;

        /// <summary>
        /// Наименование меры по пресечению ред.
        /// </summary>
        public string CounterMeasure
        {
            get { return _counterMeasure; }
            set { Set(() => CounterMeasure, ref _counterMeasure, value); }
        }
        private string _counterMeasure;

        /// <summary>
        /// Код меры по пресечению ред.
        /// </summary>
        public long CounterMeasureCode
        {
            get { return _counterMeasureCode; }
            set
            {
                // CounterMeasure is also publicly settable, so a later edit of the name survives
                // until CounterMeasureCode changes again.
                if (Set(() => CounterMeasureCode, ref _counterMeasureCode, value))
                    CounterMeasure = _valuesCache.GetDirectoryValue(DirectoryDataCode.CounterMeasure, value, value != 0);
            }
        }
        private long _counterMeasureCode;

        /// <summary>
        /// Наименование критериев подозрительности.
        /// </summary>
        public string SuspicionCriteria { get; private set; }

        /// <summary>
        /// Код критериев подозрительности.
        /// </summary>
        public long SuspicionCriteriaCode
        {
            get { return _suspicionCriteriaCode; }
            set
            {
                // SuspicionCriteria is a plain auto-property, so the looked-up name is stored
                // directly rather than through Set.
                if (Set(() => SuspicionCriteriaCode, ref _suspicionCriteriaCode, value))
                    SuspicionCriteria = _valuesCache.GetDirectoryValue(DirectoryDataCode.SuspicionCriteria, value, value != 0);
            }
        }
        private long _suspicionCriteriaCode;

        /// <summary>
        /// Код Организации оказывающей услугу.
        /// </summary>
        public long OrganizationCode
        {
            get { return _organizationCode; }
            // Unlike the other codes, OrganizationCode has no directory lookup and no paired name;
            // it is stored as given.
            set { Set(() => OrganizationCode, ref _organizationCode, value); }
        }
        private long _organizationCode;

        /// <summary>
        /// Наименование ОПФ.
        /// </summary>
        public string OrganizationOPF
        {
            get { return _organizationOPF; }
            private set { Set(() => OrganizationOPF, ref _organizationOPF, value); }
        }
        private string _organizationOPF;

        /// <summary>
        /// Код ОПФ.
        /// </summary>
        public long OrganizationOPFCode
        {
            get { return _organizationOPFCode; }
            set
            {
                // The name comes from the OpfCode directory and can only be set through this code,
                // because OrganizationOPF's setter is private.
                if (Set(() => OrganizationOPFCode, ref _organizationOPFCode, value))
                    OrganizationOPF = _valuesCache.GetDirectoryValue(DirectoryDataCode.OpfCode, value, value != 0);
            }
        }
        private long _organizationOPFCode;

        /// <summary>
        /// Наименование организации (Фамилия Имя Отчество).
        /// </summary>
        public string OrganizationName
        {
            get { return _organizationName; }
            set { Set(() => OrganizationName, ref _organizationName, value); }
        }
        private string _organizationName;

        /// <summary>
        /// Информация о руководителе.
        /// </summary>
        public FIO HeadName
        {
            get { return _headName; }
            set { Set(() => HeadName, ref _headName, value); }
        }
        /// <summary>
        /// HeadName, IdentityCard and Responsible start as empty instances, so nested bindings
        /// resolve before data arrives. Their public setters may still replace them.
        /// </summary>
        private FIO _headName = new FIO();

        /// <summary>
        /// ИИН/БИН организации.
        /// </summary>
        public string IINBIN
        {
            get { return _IINBIN; }
            set { Set(() => IINBIN, ref _IINBIN, value); }
        }
        private string _IINBIN;

        /// <summary>
        /// Является ли организация агентом связи.
        /// </summary>
        public bool IsAc
        {
            get { return _isAc; }
            set { Set(() => IsAc, ref _isAc, value); }
        }
        private bool _isAc;

        /// <summary>
        /// Расположение организации.
        /// </summary>
        public IAddress Location
        {
            get { return _location; }
            private set { Set(() => Location, ref _location, value); }
        }
        /// <summary>
        /// Created as an FM1AddressModel but exposed as IAddress. The private setter means outside
        /// code can edit the existing address object but cannot swap it.
        /// </summary>
        private IAddress _location = new FM1AddressModel();

        /// <summary>
        /// Вид, реквизиты и кем выдано УДЛ  юридического или иного должностного лица.
        /// </summary>
        public IdentityDocument IdentityCard
        {
            get { return _identityCard; }
            set { Set(() => IdentityCard, ref _identityCard, value); }
        }
        private IdentityDocument _identityCard = new IdentityDocument();

        /// <summary>
        /// Информация об ответственном сотруднике.
        /// </summary>
        public Responsible Responsible
        {
            get { return _responsible; }
            set { Set(() => Responsible, ref _responsible, value); }
        }
        private Responsible _responsible = new Responsible();

        /// <summary>
        /// Порядковый номер операции.
        /// </summary>
        public string OperationNumber
        {
            get { return _operationNumber; }
            set { Set(() => OperationNumber, ref _operationNumber, value); }
        }
        private string _operationNumber;

        /// <summary>
        /// Наименование вида операции.
        /// </summary>
        public string Operation
        {
            get { return _operation; }
            private set { Set(() => Operation, ref _operation, value); }
        }
        private string _operation;

        /// <summary>
        /// Код вида операции.
        /// </summary>
        public long OperationCode
        {
            get { return _operationCode; }
            set
            {
                // The operation name comes from the TransactionType directory and is refreshed
                // only on a real code change.
                if (Set(() => OperationCode, ref _operationCode, value))
                    Operation = _valuesCache.GetDirectoryValue(DirectoryDataCode.TransactionType, value, value != 0);
            }
        }
        private long _operationCode;

        /// <summary>
        /// Сущность, в пользу которой осуществлена сделка наименование.
        /// </summary>
        public string Property
        {
            get { return _property; }
            private set { Set(() => Property, ref _property, value); }
        }
        private string _property;

        /// <summary>
        /// Код сущности, в пользу которой осуществлена сделка.
        /// </summary>
        public long PropertyCode
        {
            get { return _propertyCode; }
            set
            {
                // The name comes from the PropertyType directory, with the same zero rule for the
                // third argument.
                if (Set(() => PropertyCode, ref _propertyCode, value))
                    Property = _valuesCache.GetDirectoryValue(DirectoryDataCode.PropertyType, value, value != 0);
            }
        }
        private long _propertyCode;

        /// <summary>
        /// Регистрационный номер юридического лица, в пользу которого осуществлена сделка.
        /// </summary>
        public string PropertyRegNumber
        {
            get { return _propertyRegNumber; }
            set { Set(() => PropertyRegNumber, ref _propertyRegNumber, value); }
        }
        private string _propertyRegNumber;

        /// <summary>
        /// Наименование кода назначения платежа (ЕКНП).
        /// </summary>
        public string EKNP
        {
            get { return _EKNP; }
            private set { Set(() => EKNP, ref _EKNP, value); }
        }
        private string _EKNP;

        /// <summary>
        /// Код назначения платежа (ЕКНП).
        /// </summary>
        public long? EKNPCode
        {
            get { return _EKNPCode; }
            set
            {
                // The nullable code is stored as a plain long with null mapped to 0, so the getter
                // never returns null and a null reads back as 0. Null gives code 0 with false for
                // the lookup, while an explicit 0 passes true. Either one does nothing if the
                // stored value is already 0, since Set then reports no change.
                var code = value.HasValue ? value.Value : 0L;
                // The property name is given here as a string, so it has to stay equal to the
                // property's name if the property is renamed.
                if (Set("EKNPCode", ref _EKNPCode, code))
                    EKNP = _valuesCache.GetDirectoryValue(DirectoryDataCode.OperationCodeType, code, value.HasValue);
            }
        }
        private long _EKNPCode;

        /// <summary>
        /// Назначение платежа (ЕКНП) не определено.
        /// </summary>
        public bool? EKNPIsNotDetermined
        {
            get { return _EKNPIsNotDetermined; }
            set { Set(() => EKNPIsNotDetermined, ref _EKNPIsNotDetermined, value); }
        }
        private bool? _EKNPIsNotDetermined;

        /// <summary>
        /// Количество участников операции.
        /// </summary>
        public long? ParticipantCount
        {
            get { return _participantCount; }
            set { Set(() => ParticipantCount, ref _participantCount, value); }
        }
        private long? _participantCount;

        /// <summary>
        /// Валюта.
        /// </summary>
        public string Currency
        {
            get { return _currency; }
            set { Set(() => Currency, ref _currency, value); }
        }
        private string _currency;

        /// <summary>
        /// Код валюты.
        /// </summary>
        public long CurrencyCode
        {
            get { return _currencyCode; }
            set
            {
                // Same rule, with zero written as 0L. Currency has a public setter, so the name
                // can also be overwritten independently of the code.
                if (Set(() => CurrencyCode, ref _currencyCode, value))
                    Currency = _valuesCache.GetDirectoryValue(DirectoryDataCode.CurrencyCode, value, value != 0L);
            }
        }
        private long _currencyCode;

        /// <summary>
        /// Сумма в валюте.
        /// </summary>
        public decimal? CurrencySum
        {
            get { return _currencySum; }
            set { Set(() => CurrencySum, ref _currencySum, value); }
        }
        private decimal? _currencySum;

        /// <summary>
        /// Сумма в тенге.
        /// </summary>
        public decimal? TengeSum
        {
            get { return _tengeSum; }
            set { Set(() => TengeSum, ref _tengeSum, value); }
        }
        private decimal? _tengeSum;

        /// <summary>
        /// Основания проведения операции.
        /// </summary>
        public string OperationReason
        {
            get { return _operationReason; }
            private set { Set(() => OperationReason, ref _operationReason, value); }
        }
        private string _operationReason;

        /// <summary>
        /// Код оснований проведения операции.
        /// </summary>
        public long OperationReasonCode
        {
            get { return _operationReasonCode; }
            set
            {
                // Unlike the other code setters, true is passed even when the code is 0, so a zero
                // code is looked up like any other value.
                if (Set(() => OperationReasonCode, ref _operationReasonCode, value))
                    OperationReason = _valuesCache.GetDirectoryValue(DirectoryDataCode.OperationReason, value, true);
            }
        }
        private long _operationReasonCode;

        /// <summary>
        /// Дата документа по операции.
        /// </summary>
        public DateTime? OperationDocumentDate
        {
            get { return _operationDocumentDate; }
            set { Set(() => OperationDocumentDate, ref _operationDocumentDate, value); }
        }
        private DateTime? _operationDocumentDate;

        /// <summary>
        /// Номер документа по операции.
        /// </summary>
        public string OperationDocumentNumber
        {
            get { return _operationDocumentNumber; }
            set { Set(() => OperationDocumentNumber, ref _operationDocumentNumber, value); }
        }
        private string _operationDocumentNumber;

        /// <summary>
        /// Признаки сомнительности.
        /// </summary>
        public string Suspicious1
        {
            get { return _suspicious1; }
            set { Set(() => Suspicious1, ref _suspicious1, value); }
        }
        private string _suspicious1;

        /// <summary>
        /// Код признака подозрительности 1 (сомнительности) операции.
        /// </summary>
        public long Suspicious1Code
        {
            get { return _suspicious1Code; }
            set
            {
                // Suspicious1Code, Suspicious2Code and Suspicious3Code all read the SuspicionCode
                // directory, so the same code yields the same name in any slot.
                if (Set(() => Suspicious1Code, ref _suspicious1Code, value))
                    Suspicious1 = _valuesCache.GetDirectoryValue(DirectoryDataCode.SuspicionCode, value, value != 0);
            }
        }
        private long _suspicious1Code;

        /// <summary>
        /// Описание.
        /// </summary>
        public string Suspicious2
        {
            get { return _suspicious2; }
            set { Set(() => Suspicious2, ref _suspicious2, value); }
        }
        private string _suspicious2;

        /// <summary>
        /// Код признака подозрительности 2 операции.
        /// </summary>
        public long Suspicious2Code
        {
            get { return _suspicious2Code; }
            set
            {
                // Suspicious2 keeps any manual edit until Suspicious2Code changes, because its
                // setter is public.
                if (Set(() => Suspicious2Code, ref _suspicious2Code, value))
                    Suspicious2 = _valuesCache.GetDirectoryValue(DirectoryDataCode.SuspicionCode, value, value != 0);
            }
        }
        private long _suspicious2Code;

        /// <summary>
        /// Описание.
        /// </summary>
        public string Suspicious3
        {
            get { return _suspicious3; }
            set { Set(() => Suspicious3, ref _suspicious3, value); }
        }
        private string _suspicious3;

        /// <summary>
        /// Код признака подозрительности 3 (сомнительности) операции.
        /// </summary>
        public long Suspicious3Code
        {
            get { return _suspicious3Code; }
            set
            {
                // Third slot, with the same directory and the same zero rule as the first two.
                if (Set(() => Suspicious3Code, ref _suspicious3Code, value))
                    Suspicious3 = _valuesCache.GetDirectoryValue(DirectoryDataCode.SuspicionCode, value, value != 0);
            }
        }
        private long _suspicious3Code;

        /// <summary>
        /// Наличие затруднительности.
        /// </summary>
        public string Difficulties
        {
            get { return _difficulties; }
            set { Set(() => Difficulties, ref _difficulties, value); }
        }
        private string _difficulties;

        /// <summary>
        /// Дополнительная информация.
        /// </summary>
        public string AdditionalInfo
        {
            get { return _additionalInfo; }
            set { Set(() => AdditionalInfo, ref _additionalInfo, value); }
        }
        private string _additionalInfo;

        #region Participants

        /// <summary>
        /// Коллекция участников по операции.
        /// </summary>
        public ObservableCollection<FM1ParticipantModel> Participants
        {
            get { return _participants; }
            private set { Set(() => Participants, ref _participants, value); }
        }
        /// <summary>
        /// Starts empty, so AddParticipant and bindings always find a list.
        /// </summary>
        private ObservableCollection<FM1ParticipantModel> _participants = new ObservableCollection<FM1ParticipantModel>();

        /// <summary>
        /// Создать участника.
        /// </summary>
        /// <param name="index">Индекс в коллекции.</param>
        protected virtual FM1ParticipantModel CreateParticipant(int index)
        {
            // Receives the collection name, the index and the current cache. In design mode that
            // cache is null, because no revision was assigned.
            return new FM1ParticipantModel("Participants", index, _valuesCache, null, null, null, null, null, false);
        }

        /// <summary>
        /// Добавить участника.
        /// </summary>
        public FM1ParticipantModel AddParticipant()
        {
            if (Participants == null)
                Participants = new ObservableCollection<FM1ParticipantModel>();

            // The count before adding becomes the new participant's index, so an empty list gives
            // index 0 and the next call gives 1.
            FM1ParticipantModel participant = CreateParticipant(Participants.Count);

            Participants.Add(participant);

            // The added instance is returned so the caller can fill it in place.
            return participant;
        }

        #endregion

        /// <summary>
        /// Подпись.
        /// </summary>
        public string Signature
        {
            get { return _signature; }
            set { Set(() => Signature, ref _signature, value); }
        }
        private string _signature;

        /// <summary>
        /// РНН.
        /// </summary>
        public string RNN { get; set; }

        /// <summary>
        /// Комманда закрытия формы.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                // Created on first read and then reused, so the view always binds to the same
                // instance. No CanExecute predicate is given, so closing is always enabled.
                return _closeCommand ?? (_closeCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                {
                    CloseForm();
                }));
            }
        }
        private ICommand _closeCommand;

        /// <summary>
        /// Комманда печати формы.
        /// </summary>
        public ICommand PrintCommand
        {
            // The command parameter is the content to print. The title is formatted when the
            // command runs, so it uses the current FM1Number: 15 gives "Форма ФМ-1 № 15", and a
            // null number leaves nothing after "№ ".
            get { return _printCommand ?? (_printCommand = new GalaSoft.MvvmLight.Command.RelayCommand<object>((content) => PrintEngine.PrintEngine.PrintDocument(content, string.Format("Форма ФМ-1 № {0}", FM1Number)))); }
        }
        private ICommand _printCommand;

        /// <summary>
        /// Комманда отклонения формы.
        /// </summary>
        public ICommand RejectCommand
        {
            // ID is read when the command executes, not when the command is created. Whether it is
            // enabled comes from the cached reject permission.
            get { return _rejectCommand ?? (_rejectCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() => _fm1ViewModelEventHandler.Reject(ID), CanExecuteRejectCommand)); }
        }
        private ICommand _rejectCommand;

        /// <summary>
        /// Комманда запроса доп информации.
        /// </summary>
        public ICommand RequestInfoCommand
        {
            // Passes the current ID to the event handler and is enabled by the request-info
            // permission, which is checked once per view model.
            get { return _reguestInfoCommand ?? (_reguestInfoCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() => _fm1ViewModelEventHandler.RequestInfo(ID), CanExecuteRequestInfoCommand)); }
        }
        private ICommand _reguestInfoCommand;

        /// <summary>
        /// Each flag is null until its permission is first checked, and then holds that answer for
        /// the rest of this view model's life. A permission change after the first check is not
        /// seen.
        /// </summary>
        private bool? _canExecuteShowCertificateCommand;
        private bool? _canExecuteExportCommand;
        private bool? _canExecuteRequestInfoCommand;
        private bool? _canExecuteRejectCommand;

        private bool CanExecuteShowCertificateCommand()
        {
            if (_canExecuteShowCertificateCommand.HasValue)
                return _canExecuteShowCertificateCommand.Value;
            else
            {
                // The current user and the certificate permission are fetched only on the first
                // call; later calls return the cached flag.
                var user = _membershipService.GetCurrentUser();
                _canExecuteShowCertificateCommand = _membershipService.HasUserPermission(user, CorePermission.FM1_ViewCertificate);
                return _canExecuteShowCertificateCommand.Value;
            }
        }

        private bool CanExecuteRejectCommand()
        {
            if (_canExecuteRejectCommand.HasValue)
                return _canExecuteRejectCommand.Value;

            // Same one-time lookup, for the reject permission.
            var user = _membershipService.GetCurrentUser();
            _canExecuteRejectCommand = _membershipService.HasUserPermission(user, CorePermission.FM1_Reject);
            return _canExecuteRejectCommand.Value;
        }

        private bool CanExecuteRequestInfoCommand()
        {
            if (_canExecuteRequestInfoCommand.HasValue)
                return _canExecuteRequestInfoCommand.Value;

            // Same one-time lookup, for the request-info permission.
            var user = _membershipService.GetCurrentUser();
            _canExecuteRequestInfoCommand = _membershipService.HasUserPermission(user, CorePermission.FM1_ReguestInfo);
            return _canExecuteRequestInfoCommand.Value;
        }

        /// <summary>
        /// Комманда выгрузки.
        /// </summary>
        public ICommand ExportCommand
        {
            // Export runs first, and the form is closed only after ExportToEIAS returns. If the
            // export throws, CloseForm is not reached and the form stays open.
            get { return _exportCommand ?? (_exportCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() => { _fm1ViewModelEventHandler.ExportToEIAS(ID); CloseForm(); }, CanExecuteExportCommand)); }
        }
        private ICommand _exportCommand;

        /// <summary>
        /// Проверка доступа к экспорту формы в ЭИАС.
        /// </summary>
        /// <returns> <c>true</c> Если экспорт возможен.</returns>
        public bool CanExecuteExportCommand()
        {
            // Public, so other code can ask for export rights as well; it shares the cached flag
            // with the command.
            if (_canExecuteExportCommand.HasValue)
                return _canExecuteExportCommand.Value;
            else
            {
                var user = _membershipService.GetCurrentUser();
                _canExecuteExportCommand = _membershipService.HasUserPermission(user, CorePermission.FM1_Export);
                return _canExecuteExportCommand.Value;
            }
        }

        /// <summary>
        /// Команда открытия цифрового сертификата.
        /// </summary>
        public ICommand ShowCertificateCommand
        {
            // The service returns the certificate as Base64 text, and null makes the command do
            // nothing. Otherwise the decoded bytes become an X509Certificate2 shown in the system
            // certificate dialog, and Reset releases it once that call returns. Text that is not
            // valid Base64 makes Convert.FromBase64String throw a FormatException before any
            // dialog appears.
            get { return _showCertificateCommand ?? (_showCertificateCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() => { var certificate = _fm1MessagesService.GetCertificate(ID); if (certificate != null) { var x509 = new X509Certificate2(Convert.FromBase64String(certificate)); X509Certificate2UI.DisplayCertificate(x509); x509.Reset(); } }, CanExecuteShowCertificateCommand)); }
        }
        private ICommand _showCertificateCommand;
        #endregion
    }
}
