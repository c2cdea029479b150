using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.SFMAdminARM.DAL.EF {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="MESS_VELVAZO")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_VELVAZO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_VELVAZO object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        /// <param name="mESS_VERSION">Initial value of the MESS_VERSION property.</param>
        /// <param name="mESS_DOCID">Initial value of the MESS_DOCID property.</param>
        public static MESS_VELVAZO CreateMESS_VELVAZO(global::System.Decimal mESS_VELVAZO_ID, global::System.String mESS_VERSION, global::System.String mESS_DOCID)
        {
            MESS_VELVAZO mESS_VELVAZO = new MESS_VELVAZO();
            mESS_VELVAZO.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            mESS_VELVAZO.MESS_VERSION = mESS_VERSION;
            mESS_VELVAZO.MESS_DOCID = mESS_DOCID;
            return mESS_VELVAZO;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_VELVAZO_ID
        {
            get
            {
                return _MESS_VELVAZO_ID;
            }
            set
            {
                if (_MESS_VELVAZO_ID != value)
                {
                    OnMESS_VELVAZO_IDChanging(value);
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_TYPE;
        partial void OnMESS_TYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MESS_VERSION
        {
            get
            {
                return _MESS_VERSION;
            }
            set
            {
                OnMESS_VERSIONChanging(value);
                ReportPropertyChanging("MESS_VERSION");
                _MESS_VERSION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_VERSION");
                OnMESS_VERSIONChanged();
            }
        }
        private global::System.String _MESS_VERSION;
        partial void OnMESS_VERSIONChanging(global::System.String value);
        partial void OnMESS_VERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MESS_DOCID
        {
            get
            {
                return _MESS_DOCID;
            }
            set
            {
                OnMESS_DOCIDChanging(value);
                ReportPropertyChanging("MESS_DOCID");
                _MESS_DOCID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_DOCID");
                OnMESS_DOCIDChanged();
            }
        }
        private global::System.String _MESS_DOCID;
        partial void OnMESS_DOCIDChanging(global::System.String value);
        partial void OnMESS_DOCIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_PARENTID
        {
            get
            {
                return _MESS_PARENTID;
            }
            set
            {
                OnMESS_PARENTIDChanging(value);
                ReportPropertyChanging("MESS_PARENTID");
                _MESS_PARENTID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_PARENTID");
                OnMESS_PARENTIDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_PARENTID;
        partial void OnMESS_PARENTIDChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_PARENTIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RECEIVE_DATE
        {
            get
            {
                return _RECEIVE_DATE;
            }
            set
            {
                OnRECEIVE_DATEChanging(value);
                ReportPropertyChanging("RECEIVE_DATE");
                _RECEIVE_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECEIVE_DATE");
                OnRECEIVE_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _RECEIVE_DATE;
        partial void OnRECEIVE_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnRECEIVE_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SEND_DATE
        {
            get
            {
                return _SEND_DATE;
            }
            set
            {
                OnSEND_DATEChanging(value);
                ReportPropertyChanging("SEND_DATE");
                _SEND_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEND_DATE");
                OnSEND_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _SEND_DATE;
        partial void OnSEND_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnSEND_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SENDER
        {
            get
            {
                return _SENDER;
            }
            set
            {
                OnSENDERChanging(value);
                ReportPropertyChanging("SENDER");
                _SENDER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENDER");
                OnSENDERChanged();
            }
        }
        private global::System.String _SENDER;
        partial void OnSENDERChanging(global::System.String value);
        partial void OnSENDERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RECEIVER
        {
            get
            {
                return _RECEIVER;
            }
            set
            {
                OnRECEIVERChanging(value);
                ReportPropertyChanging("RECEIVER");
                _RECEIVER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RECEIVER");
                OnRECEIVERChanged();
            }
        }
        private global::System.String _RECEIVER;
        partial void OnRECEIVERChanging(global::System.String value);
        partial void OnRECEIVERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                OnSTATUSChanging(value);
                ReportPropertyChanging("STATUS");
                _STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATUS");
                OnSTATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _STATUS;
        partial void OnSTATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnSTATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> STAGE
        {
            get
            {
                return _STAGE;
            }
            set
            {
                OnSTAGEChanging(value);
                ReportPropertyChanging("STAGE");
                _STAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STAGE");
                OnSTAGEChanged();
            }
        }
        private Nullable<global::System.Decimal> _STAGE;
        partial void OnSTAGEChanging(Nullable<global::System.Decimal> value);
        partial void OnSTAGEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> EXT_ERR_CODE
        {
            get
            {
                return _EXT_ERR_CODE;
            }
            set
            {
                OnEXT_ERR_CODEChanging(value);
                ReportPropertyChanging("EXT_ERR_CODE");
                _EXT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXT_ERR_CODE");
                OnEXT_ERR_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _EXT_ERR_CODE;
        partial void OnEXT_ERR_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnEXT_ERR_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> INT_ERR_CODE
        {
            get
            {
                return _INT_ERR_CODE;
            }
            set
            {
                OnINT_ERR_CODEChanging(value);
                ReportPropertyChanging("INT_ERR_CODE");
                _INT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INT_ERR_CODE");
                OnINT_ERR_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _INT_ERR_CODE;
        partial void OnINT_ERR_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnINT_ERR_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESS_FORM_GUID
        {
            get
            {
                return _MESS_FORM_GUID;
            }
            set
            {
                OnMESS_FORM_GUIDChanging(value);
                ReportPropertyChanging("MESS_FORM_GUID");
                _MESS_FORM_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_FORM_GUID");
                OnMESS_FORM_GUIDChanged();
            }
        }
        private global::System.String _MESS_FORM_GUID;
        partial void OnMESS_FORM_GUIDChanging(global::System.String value);
        partial void OnMESS_FORM_GUIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC")]
        public MESS_VELVAZO_EXEC MESS_VELVAZO_EXEC
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_EXEC>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_EXEC>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO_EXEC> MESS_VELVAZO_EXECReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_EXEC>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_EXEC>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "MESS_VELVAZO_XML1", "MESS_VELVAZO_XML")]
        public MESS_VELVAZO_XML MESS_VELVAZO_XML
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_XML>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_XML>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO_XML> MESS_VELVAZO_XMLReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_XML>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_XML>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="MESS_VELVAZO_EXEC")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_VELVAZO_EXEC : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_VELVAZO_EXEC object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        public static MESS_VELVAZO_EXEC CreateMESS_VELVAZO_EXEC(global::System.Decimal mESS_VELVAZO_ID)
        {
            MESS_VELVAZO_EXEC mESS_VELVAZO_EXEC = new MESS_VELVAZO_EXEC();
            mESS_VELVAZO_EXEC.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            return mESS_VELVAZO_EXEC;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_VELVAZO_ID
        {
            get
            {
                return _MESS_VELVAZO_ID;
            }
            set
            {
                if (_MESS_VELVAZO_ID != value)
                {
                    OnMESS_VELVAZO_IDChanging(value);
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> VELVAZO_CODE
        {
            get
            {
                return _VELVAZO_CODE;
            }
            set
            {
                OnVELVAZO_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_CODE");
                _VELVAZO_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_CODE");
                OnVELVAZO_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _VELVAZO_CODE;
        partial void OnVELVAZO_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDTYPE
        {
            get
            {
                return _OPER_IDTYPE;
            }
            set
            {
                OnOPER_IDTYPEChanging(value);
                ReportPropertyChanging("OPER_IDTYPE");
                _OPER_IDTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDTYPE");
                OnOPER_IDTYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDTYPE;
        partial void OnOPER_IDTYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_IDTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDVIEW
        {
            get
            {
                return _OPER_IDVIEW;
            }
            set
            {
                OnOPER_IDVIEWChanging(value);
                ReportPropertyChanging("OPER_IDVIEW");
                _OPER_IDVIEW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDVIEW");
                OnOPER_IDVIEWChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDVIEW;
        partial void OnOPER_IDVIEWChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_IDVIEWChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_NUMBER
        {
            get
            {
                return _OPER_NUMBER;
            }
            set
            {
                OnOPER_NUMBERChanging(value);
                ReportPropertyChanging("OPER_NUMBER");
                _OPER_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_NUMBER");
                OnOPER_NUMBERChanged();
            }
        }
        private global::System.String _OPER_NUMBER;
        partial void OnOPER_NUMBERChanging(global::System.String value);
        partial void OnOPER_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_CODE
        {
            get
            {
                return _OPER_CURRENCY_CODE;
            }
            set
            {
                OnOPER_CURRENCY_CODEChanging(value);
                ReportPropertyChanging("OPER_CURRENCY_CODE");
                _OPER_CURRENCY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_CODE");
                OnOPER_CURRENCY_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_CODE;
        partial void OnOPER_CURRENCY_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_CURRENCY_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_AMOUNT
        {
            get
            {
                return _OPER_CURRENCY_AMOUNT;
            }
            set
            {
                OnOPER_CURRENCY_AMOUNTChanging(value);
                ReportPropertyChanging("OPER_CURRENCY_AMOUNT");
                _OPER_CURRENCY_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_AMOUNT");
                OnOPER_CURRENCY_AMOUNTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_AMOUNT;
        partial void OnOPER_CURRENCY_AMOUNTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_CURRENCY_AMOUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_TENGE_AMOUNT
        {
            get
            {
                return _OPER_TENGE_AMOUNT;
            }
            set
            {
                OnOPER_TENGE_AMOUNTChanging(value);
                ReportPropertyChanging("OPER_TENGE_AMOUNT");
                _OPER_TENGE_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TENGE_AMOUNT");
                OnOPER_TENGE_AMOUNTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_TENGE_AMOUNT;
        partial void OnOPER_TENGE_AMOUNTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_TENGE_AMOUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOC_NAME
        {
            get
            {
                return _OPER_DOC_NAME;
            }
            set
            {
                OnOPER_DOC_NAMEChanging(value);
                ReportPropertyChanging("OPER_DOC_NAME");
                _OPER_DOC_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NAME");
                OnOPER_DOC_NAMEChanged();
            }
        }
        private global::System.String _OPER_DOC_NAME;
        partial void OnOPER_DOC_NAMEChanging(global::System.String value);
        partial void OnOPER_DOC_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOC_NUMBER
        {
            get
            {
                return _OPER_DOC_NUMBER;
            }
            set
            {
                OnOPER_DOC_NUMBERChanging(value);
                ReportPropertyChanging("OPER_DOC_NUMBER");
                _OPER_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NUMBER");
                OnOPER_DOC_NUMBERChanged();
            }
        }
        private global::System.String _OPER_DOC_NUMBER;
        partial void OnOPER_DOC_NUMBERChanging(global::System.String value);
        partial void OnOPER_DOC_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UPDATE_VERSION
        {
            get
            {
                return _UPDATE_VERSION;
            }
            set
            {
                OnUPDATE_VERSIONChanging(value);
                ReportPropertyChanging("UPDATE_VERSION");
                _UPDATE_VERSION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UPDATE_VERSION");
                OnUPDATE_VERSIONChanged();
            }
        }
        private global::System.String _UPDATE_VERSION;
        partial void OnUPDATE_VERSIONChanging(global::System.String value);
        partial void OnUPDATE_VERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RELEASE_DATE
        {
            get
            {
                return _RELEASE_DATE;
            }
            set
            {
                OnRELEASE_DATEChanging(value);
                ReportPropertyChanging("RELEASE_DATE");
                _RELEASE_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RELEASE_DATE");
                OnRELEASE_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _RELEASE_DATE;
        partial void OnRELEASE_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnRELEASE_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_NUMBER
        {
            get
            {
                return _MESS_NUMBER;
            }
            set
            {
                OnMESS_NUMBERChanging(value);
                ReportPropertyChanging("MESS_NUMBER");
                _MESS_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_NUMBER");
                OnMESS_NUMBERChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_NUMBER;
        partial void OnMESS_NUMBERChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_DOCTYPE
        {
            get
            {
                return _MESS_DOCTYPE;
            }
            set
            {
                OnMESS_DOCTYPEChanging(value);
                ReportPropertyChanging("MESS_DOCTYPE");
                _MESS_DOCTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_DOCTYPE");
                OnMESS_DOCTYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_DOCTYPE;
        partial void OnMESS_DOCTYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_DOCTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_REASON
        {
            get
            {
                return _MESS_REASON;
            }
            set
            {
                OnMESS_REASONChanging(value);
                ReportPropertyChanging("MESS_REASON");
                _MESS_REASON = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_REASON");
                OnMESS_REASONChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_REASON;
        partial void OnMESS_REASONChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_REASONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String STATUSNAME
        {
            get
            {
                return _STATUSNAME;
            }
            set
            {
                OnSTATUSNAMEChanging(value);
                ReportPropertyChanging("STATUSNAME");
                _STATUSNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUSNAME");
                OnSTATUSNAMEChanged();
            }
        }
        private global::System.String _STATUSNAME;
        partial void OnSTATUSNAMEChanging(global::System.String value);
        partial void OnSTATUSNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String STATUSNAME_KZ
        {
            get
            {
                return _STATUSNAME_KZ;
            }
            set
            {
                OnSTATUSNAME_KZChanging(value);
                ReportPropertyChanging("STATUSNAME_KZ");
                _STATUSNAME_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUSNAME_KZ");
                OnSTATUSNAME_KZChanged();
            }
        }
        private global::System.String _STATUSNAME_KZ;
        partial void OnSTATUSNAME_KZChanging(global::System.String value);
        partial void OnSTATUSNAME_KZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_STATUS
        {
            get
            {
                return _OPER_STATUS;
            }
            set
            {
                OnOPER_STATUSChanging(value);
                ReportPropertyChanging("OPER_STATUS");
                _OPER_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_STATUS");
                OnOPER_STATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_STATUS;
        partial void OnOPER_STATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VELVAZO_NAME
        {
            get
            {
                return _VELVAZO_NAME;
            }
            set
            {
                OnVELVAZO_NAMEChanging(value);
                ReportPropertyChanging("VELVAZO_NAME");
                _VELVAZO_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_NAME");
                OnVELVAZO_NAMEChanged();
            }
        }
        private global::System.String _VELVAZO_NAME;
        partial void OnVELVAZO_NAMEChanging(global::System.String value);
        partial void OnVELVAZO_NAMEChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO")]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="MESS_VELVAZO_XML")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_VELVAZO_XML : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_VELVAZO_XML object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        /// <param name="mESS_XML">Initial value of the MESS_XML property.</param>
        public static MESS_VELVAZO_XML CreateMESS_VELVAZO_XML(global::System.Decimal mESS_VELVAZO_ID, global::System.String mESS_XML)
        {
            MESS_VELVAZO_XML mESS_VELVAZO_XML = new MESS_VELVAZO_XML();
            mESS_VELVAZO_XML.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            mESS_VELVAZO_XML.MESS_XML = mESS_XML;
            return mESS_VELVAZO_XML;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_VELVAZO_ID
        {
            get
            {
                return _MESS_VELVAZO_ID;
            }
            set
            {
                if (_MESS_VELVAZO_ID != value)
                {
                    OnMESS_VELVAZO_IDChanging(value);
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MESS_XML
        {
            get
            {
                return _MESS_XML;
            }
            set
            {
                OnMESS_XMLChanging(value);
                ReportPropertyChanging("MESS_XML");
                _MESS_XML = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_XML");
                OnMESS_XMLChanged();
            }
        }
        private global::System.String _MESS_XML;
        partial void OnMESS_XMLChanging(global::System.String value);
        partial void OnMESS_XMLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESS_SIGN
        {
            get
            {
                return _MESS_SIGN;
            }
            set
            {
                OnMESS_SIGNChanging(value);
                ReportPropertyChanging("MESS_SIGN");
                _MESS_SIGN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_SIGN");
                OnMESS_SIGNChanged();
            }
        }
        private global::System.String _MESS_SIGN;
        partial void OnMESS_SIGNChanging(global::System.String value);
        partial void OnMESS_SIGNChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "MESS_VELVAZO_XML1", "MESS_VELVAZO")]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model.MESS_VELVAZO_XML1", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
