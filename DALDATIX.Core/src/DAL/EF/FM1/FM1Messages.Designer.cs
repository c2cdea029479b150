namespace DALDATIX.Core.DAL.EF.FM1 {
    using System;
    using System.Data.EntityClient;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Сообщения по обратному сообщению - дополнительная информация транзакции
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_DOPINF_ANSW")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MESS_OFM_DOPINF_ANSW : EntityObject {
        /// <summary>
        /// Создать новый объект MESS_OFM_DOPINF_ANSW.
        /// </summary>
        /// <param name="mESS_OFM_ID">Исходное значение свойства MESS_OFM_ID.</param>
        /// <param name="aTTACH_ID">Исходное значение свойства ATTACH_ID.</param>
        public static MESS_OFM_DOPINF_ANSW CreateMESS_OFM_DOPINF_ANSW(global::System.Decimal mESS_OFM_ID, global::System.Decimal aTTACH_ID) {
            MESS_OFM_DOPINF_ANSW mESS_OFM_DOPINF_ANSW = new MESS_OFM_DOPINF_ANSW();
            mESS_OFM_DOPINF_ANSW.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_DOPINF_ANSW.ATTACH_ID = aTTACH_ID;
            return mESS_OFM_DOPINF_ANSW;
        }
        #region Свойства-примитивы
    
        /// <summary>
        /// Cлужебные поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID {
            get {
                return _MESS_OFM_ID;
            }
            set {
                if (_MESS_OFM_ID != value) {
                    this.ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
    
        /// <summary>
        /// Комментарии
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String COMMENTS {
            get {
                return _COMMENTS;
            }
            set {
                this.ReportPropertyChanging("COMMENTS");
                _COMMENTS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMMENTS");
            }
        }
        private global::System.String _COMMENTS;
    
        /// <summary>
        /// ID вложения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ATTACH_ID {
            get {
                return _ATTACH_ID;
            }
            set {
                this.ReportPropertyChanging("ATTACH_ID");
                _ATTACH_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ATTACH_ID");
            }
        }
        private global::System.Decimal _ATTACH_ID;
    
        /// <summary>
        /// Имя вложения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ATTACH_NAME {
            get {
                return _ATTACH_NAME;
            }
            set {
                this.ReportPropertyChanging("ATTACH_NAME");
                _ATTACH_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ATTACH_NAME");
            }
        }
        private global::System.String _ATTACH_NAME;
    
        /// <summary>
        /// Длина вложения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ATTACH_LENGTH {
            get {
                return _ATTACH_LENGTH;
            }
            set {
                this.ReportPropertyChanging("ATTACH_LENGTH");
                _ATTACH_LENGTH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ATTACH_LENGTH");
            }
        }
        private Nullable<global::System.Decimal> _ATTACH_LENGTH;
    
        #endregion
        #region Навигационные свойства
    
        /// <summary>
        /// Исходящие
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_DOPINF_AFK", "MESS_OFM")]
        public MESS_OFM MESS_OFM {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// Исходящие
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
    
    #region Классы сущностей
    /// <summary>
    /// Сообщение о состоянии исполнения внешнего Сообщения по Оформлению документов
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_EXEC")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MESS_OFM_EXEC : EntityObject {
        /// <summary>
        /// Создать новый объект MESS_OFM_EXEC.
        /// </summary>
        /// <param name="mESS_OFM_ID">Исходное значение свойства MESS_OFM_ID.</param>
        public static MESS_OFM_EXEC CreateMESS_OFM_EXEC(global::System.Decimal mESS_OFM_ID) {
            MESS_OFM_EXEC mESS_OFM_EXEC = new MESS_OFM_EXEC();
            mESS_OFM_EXEC.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_EXEC;
        }
        #region Свойства-примитивы
    
        /// <summary>
        /// Cлужебные поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID {
            get {
                return _MESS_OFM_ID;
            }
            set {
                if (_MESS_OFM_ID != value) {
                    this.ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
    
        /// <summary>
        /// ID ФМ1 (IDCFM)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> VELVAZO_CODE {
            get {
                return _VELVAZO_CODE;
            }
            set {
                this.ReportPropertyChanging("VELVAZO_CODE");
                _VELVAZO_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_CODE");
            }
        }
        private Nullable<global::System.Decimal> _VELVAZO_CODE;
    
        /// <summary>
        /// Тип обработки (IDTYPE)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDTYPE {
            get {
                return _OPER_IDTYPE;
            }
            set {
                this.ReportPropertyChanging("OPER_IDTYPE");
                _OPER_IDTYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_IDTYPE");
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDTYPE;
    
        /// <summary>
        /// Вид обработки (IDVIEW)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDVIEW {
            get {
                return _OPER_IDVIEW;
            }
            set {
                this.ReportPropertyChanging("OPER_IDVIEW");
                _OPER_IDVIEW = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_IDVIEW");
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDVIEW;
    
        /// <summary>
        /// Номер контракта или счета-сборника
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_NUMBER {
            get {
                return _OPER_NUMBER;
            }
            set {
                this.ReportPropertyChanging("OPER_NUMBER");
                _OPER_NUMBER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OPER_NUMBER");
            }
        }
        private global::System.String _OPER_NUMBER;
    
        /// <summary>
        /// Код валюты (IDVID)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_CODE {
            get {
                return _OPER_CURRENCY_CODE;
            }
            set {
                this.ReportPropertyChanging("OPER_CURRENCY_CODE");
                _OPER_CURRENCY_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_CURRENCY_CODE");
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_CODE;
    
        /// <summary>
        /// Сумма в валюте контракта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_AMOUNT {
            get {
                return _OPER_CURRENCY_AMOUNT;
            }
            set {
                this.ReportPropertyChanging("OPER_CURRENCY_AMOUNT");
                _OPER_CURRENCY_AMOUNT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_CURRENCY_AMOUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_AMOUNT;
    
        /// <summary>
        /// Сумма в тенге
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_TENGE_AMOUNT {
            get {
                return _OPER_TENGE_AMOUNT;
            }
            set {
                this.ReportPropertyChanging("OPER_TENGE_AMOUNT");
                _OPER_TENGE_AMOUNT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_TENGE_AMOUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_TENGE_AMOUNT;
    
        /// <summary>
        /// Наименование подтверждающего документа
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOC_NAME {
            get {
                return _OPER_DOC_NAME;
            }
            set {
                this.ReportPropertyChanging("OPER_DOC_NAME");
                _OPER_DOC_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OPER_DOC_NAME");
            }
        }
        private global::System.String _OPER_DOC_NAME;
    
        /// <summary>
        /// Номер подтверждающего документа
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOC_NUMBER {
            get {
                return _OPER_DOC_NUMBER;
            }
            set {
                this.ReportPropertyChanging("OPER_DOC_NUMBER");
                _OPER_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OPER_DOC_NUMBER");
            }
        }
        private global::System.String _OPER_DOC_NUMBER;
    
        /// <summary>
        /// Версия обновления (UPDATE)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UPDATE_VERSION {
            get {
                return _UPDATE_VERSION;
            }
            set {
                this.ReportPropertyChanging("UPDATE_VERSION");
                _UPDATE_VERSION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UPDATE_VERSION");
            }
        }
        private global::System.String _UPDATE_VERSION;
    
        /// <summary>
        /// Дата ввода в действие (W_DATE)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RELEASE_DATE {
            get {
                return _RELEASE_DATE;
            }
            set {
                this.ReportPropertyChanging("RELEASE_DATE");
                _RELEASE_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RELEASE_DATE");
            }
        }
        private Nullable<global::System.DateTime> _RELEASE_DATE;
    
        /// <summary>
        /// Номер входящего сообщения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_NUMBER {
            get {
                return _MESS_NUMBER;
            }
            set {
                this.ReportPropertyChanging("MESS_NUMBER");
                _MESS_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MESS_NUMBER");
            }
        }
        private Nullable<global::System.Decimal> _MESS_NUMBER;
    
        /// <summary>
        /// Тип входящего сообщения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_DOCTYPE {
            get {
                return _MESS_DOCTYPE;
            }
            set {
                this.ReportPropertyChanging("MESS_DOCTYPE");
                _MESS_DOCTYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MESS_DOCTYPE");
            }
        }
        private Nullable<global::System.Decimal> _MESS_DOCTYPE;
    
        /// <summary>
        /// Причина создания входящего сообщения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_REASON {
            get {
                return _MESS_REASON;
            }
            set {
                this.ReportPropertyChanging("MESS_REASON");
                _MESS_REASON = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MESS_REASON");
            }
        }
        private Nullable<global::System.Decimal> _MESS_REASON;
    
        /// <summary>
        /// Наименование ФМ1 (CFMNAME)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VELVAZO_NAME {
            get {
                return _VELVAZO_NAME;
            }
            set {
                this.ReportPropertyChanging("VELVAZO_NAME");
                _VELVAZO_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_NAME");
            }
        }
        private global::System.String _VELVAZO_NAME;
    
        /// <summary>
        /// Наименование статуса (STATUSNAME)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String STATUSNAME {
            get {
                return _STATUSNAME;
            }
            set {
                this.ReportPropertyChanging("STATUSNAME");
                _STATUSNAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STATUSNAME");
            }
        }
        private global::System.String _STATUSNAME;
    
        /// <summary>
        /// Наименование статуса (STATUSNAMEKZ)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String STATUSNAME_KZ {
            get {
                return _STATUSNAME_KZ;
            }
            set {
                this.ReportPropertyChanging("STATUSNAME_KZ");
                _STATUSNAME_KZ = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("STATUSNAME_KZ");
            }
        }
        private global::System.String _STATUSNAME_KZ;
    
        /// <summary>
        /// Статус операции (STATUS)
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_STATUS {
            get {
                return _OPER_STATUS;
            }
            set {
                this.ReportPropertyChanging("OPER_STATUS");
                _OPER_STATUS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_STATUS");
            }
        }
        private Nullable<global::System.Decimal> _OPER_STATUS;
    
        /// <summary>
        /// Тип сообщения-родителя
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_PARENT_TYPE {
            get {
                return _MESS_PARENT_TYPE;
            }
            set {
                this.ReportPropertyChanging("MESS_PARENT_TYPE");
                _MESS_PARENT_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MESS_PARENT_TYPE");
            }
        }
        private Nullable<global::System.Decimal> _MESS_PARENT_TYPE;
    
        /// <summary>
        /// Дата операции транзакции
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OPER_TRANS_DATE {
            get {
                return _OPER_TRANS_DATE;
            }
            set {
                this.ReportPropertyChanging("OPER_TRANS_DATE");
                _OPER_TRANS_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OPER_TRANS_DATE");
            }
        }
        private Nullable<global::System.DateTime> _OPER_TRANS_DATE;
    
        /// <summary>
        /// ФМ1, указанный в родительском сообщении
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VELVAZO_NAME_FROM_PARENT {
            get {
                return _VELVAZO_NAME_FROM_PARENT;
            }
            set {
                this.ReportPropertyChanging("VELVAZO_NAME_FROM_PARENT");
                _VELVAZO_NAME_FROM_PARENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_NAME_FROM_PARENT");
            }
        }
        private global::System.String _VELVAZO_NAME_FROM_PARENT;
    
        #endregion
        #region Навигационные свойства
    
        /// <summary>
        /// Исходящие
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_EXEC_FK", "MESS_OFM")]
        public MESS_OFM MESS_OFM {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// Исходящие
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Сообщения по обратному сообщению - дополнительная информация транзакции
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_REFER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MESS_OFM_REFER : EntityObject {
        /// <summary>
        /// Создать новый объект MESS_OFM_REFER.
        /// </summary>
        /// <param name="mESS_OFM_ID">Исходное значение свойства MESS_OFM_ID.</param>
        /// <param name="rEFERID">Исходное значение свойства REFERID.</param>
        public static MESS_OFM_REFER CreateMESS_OFM_REFER(global::System.Decimal mESS_OFM_ID, global::System.Decimal rEFERID) {
            MESS_OFM_REFER mESS_OFM_REFER = new MESS_OFM_REFER();
            mESS_OFM_REFER.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_REFER.REFERID = rEFERID;
            return mESS_OFM_REFER;
        }
        #region Свойства-примитивы
    
        /// <summary>
        /// Cлужебные поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID {
            get {
                return _MESS_OFM_ID;
            }
            set {
                if (_MESS_OFM_ID != value) {
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
    
        /// <summary>
        /// ID справки
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal REFERID {
            get {
                return _REFERID;
            }
            set {
                if (_REFERID != value) {
                    ReportPropertyChanging("REFERID");
                    _REFERID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("REFERID");
                }
            }
        }
        private global::System.Decimal _REFERID;
    
        /// <summary>
        /// Номер справки
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REFER_DOC_NUM {
            get {
                return _REFER_DOC_NUM;
            }
            set {
                ReportPropertyChanging("REFER_DOC_NUM");
                _REFER_DOC_NUM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REFER_DOC_NUM");
            }
        }
        private global::System.String _REFER_DOC_NUM;
    
        /// <summary>
        /// Дата выдачи справки
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> REFER_DOC_DATE {
            get {
                return _REFER_DOC_DATE;
            }
            set {
                ReportPropertyChanging("REFER_DOC_DATE");
                _REFER_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFER_DOC_DATE");
            }
        }
        private Nullable<global::System.DateTime> _REFER_DOC_DATE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REFER_DOC_OPER {
            get {
                return _REFER_DOC_OPER;
            }
            set {
                ReportPropertyChanging("REFER_DOC_OPER");
                _REFER_DOC_OPER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REFER_DOC_OPER");
            }
        }
        private global::System.String _REFER_DOC_OPER;
    
        #endregion
        #region Навигационные свойства
    
        /// <summary>
        /// Исходящие
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_REFER_OFK", "MESS_OFM")]
        public MESS_OFM MESS_OFM {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_REFER_OFK", "MESS_OFM").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_REFER_OFK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// Исходящие
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_REFER_OFK", "MESS_OFM");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_REFER_OFK", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Сообщения, относящиеся к Xml-файлам (xml и sig файлы)
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_XML")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MESS_OFM_XML : EntityObject {
        /// <summary>
        /// Создать новый объект MESS_OFM_XML.
        /// </summary>
        /// <param name="mESS_OFM_ID">Исходное значение свойства MESS_OFM_ID.</param>
        public static MESS_OFM_XML CreateMESS_OFM_XML(global::System.Decimal mESS_OFM_ID) {
            MESS_OFM_XML mESS_OFM_XML = new MESS_OFM_XML();
            mESS_OFM_XML.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_XML;
        }
        #region Свойства-примитивы
    
        /// <summary>
        /// Cлужебные поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID {
            get {
                return _MESS_OFM_ID;
            }
            set {
                if (_MESS_OFM_ID != value) {
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
    
        /// <summary>
        /// Текст Xml-файла
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESS_XML {
            get {
                return _MESS_XML;
            }
            set {
                ReportPropertyChanging("MESS_XML");
                _MESS_XML = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_XML");
            }
        }
        private global::System.String _MESS_XML;
    
        /// <summary>
        /// Текст цифровой подписи Xml-файла
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESS_SIGN {
            get {
                return _MESS_SIGN;
            }
            set {
                ReportPropertyChanging("MESS_SIGN");
                _MESS_SIGN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_SIGN");
            }
        }
        private global::System.String _MESS_SIGN;
    
        /// <summary>
        /// Полный текст входящего/исходящего сообщения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FULLMESS {
            get {
                return _FULLMESS;
            }
            set {
                this.ReportPropertyChanging("FULLMESS");
                _FULLMESS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FULLMESS");
            }
        }
        private global::System.String _FULLMESS;
    
        #endregion
        #region Навигационные свойства
    
        /// <summary>
        /// Исходящие
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_XML1", "MESS_OFM")]
        public MESS_OFM MESS_OFM {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// Исходящие
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
    #endregion
    
}
