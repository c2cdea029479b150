using System;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]

#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_ANNOUNCE_CONT", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_CONT), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_ANNOUNCE_INFO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_INFO), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_ANNOUNCE_OPER", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_OPER), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_ANNOUNCE_SUBJ", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_SUBJ), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_DOPINF1", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_DOPINF", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_DOPINF), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_EXEC", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_EXEC), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_XML1", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_XML", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_XML), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_SFM_ANNONCE_MFK", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_ANNOUNCE_MEMB", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_MEMB), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO), "MESS_VELVAZO_REFER", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_REFER), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_ACCOUNT_FK", "MESS_VELVAZO_ANNOUNCE_MEMB", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_MEMB), "MESS_VELVAZO_ANNOUNCE_ACCOUNTS", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_ACCOUNTS), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "MESS_VELVAZO_ANNOUNCE_FFK", "MESS_VELVAZO_ANNOUNCE_MEMB", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_MEMB), "MESS_VELVAZO_ANNOUNCE_FOUND", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.SFMClientARM.DAL.EF.FM1.MESS_VELVAZO_ANNOUNCE_FOUND), true)]

#endregion

namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_EXEC")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MESS_VELVAZO_EXEC : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MESS_VELVAZO_EXEC object.
        /// 
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        /// </summary>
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> VELVAZO_CODE
        {
            get
            {
                return _VELVAZO_CODE;
            }
            set
            {
                ReportPropertyChanging("VELVAZO_CODE");
                _VELVAZO_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_CODE");
            }
        }
        private Nullable<global::System.Decimal> _VELVAZO_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDTYPE
        {
            get
            {
                return _OPER_IDTYPE;
            }
            set
            {
                ReportPropertyChanging("OPER_IDTYPE");
                _OPER_IDTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDTYPE");
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDTYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDVIEW
        {
            get
            {
                return _OPER_IDVIEW;
            }
            set
            {
                ReportPropertyChanging("OPER_IDVIEW");
                _OPER_IDVIEW = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDVIEW");
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDVIEW;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OPER_NUMBER
        {
            get
            {
                return _OPER_NUMBER;
            }
            set
            {
                ReportPropertyChanging("OPER_NUMBER");
                _OPER_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_NUMBER");
            }
        }
        private global::System.String _OPER_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_CODE
        {
            get
            {
                return _OPER_CURRENCY_CODE;
            }
            set
            {
                ReportPropertyChanging("OPER_CURRENCY_CODE");
                _OPER_CURRENCY_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_CODE");
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_AMOUNT
        {
            get
            {
                return _OPER_CURRENCY_AMOUNT;
            }
            set
            {
                ReportPropertyChanging("OPER_CURRENCY_AMOUNT");
                _OPER_CURRENCY_AMOUNT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_AMOUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_AMOUNT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_TENGE_AMOUNT
        {
            get
            {
                return _OPER_TENGE_AMOUNT;
            }
            set
            {
                ReportPropertyChanging("OPER_TENGE_AMOUNT");
                _OPER_TENGE_AMOUNT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TENGE_AMOUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_TENGE_AMOUNT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OPER_DOC_NAME
        {
            get
            {
                return _OPER_DOC_NAME;
            }
            set
            {
                ReportPropertyChanging("OPER_DOC_NAME");
                _OPER_DOC_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NAME");
            }
        }
        private global::System.String _OPER_DOC_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OPER_DOC_NUMBER
        {
            get
            {
                return _OPER_DOC_NUMBER;
            }
            set
            {
                ReportPropertyChanging("OPER_DOC_NUMBER");
                _OPER_DOC_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NUMBER");
            }
        }
        private global::System.String _OPER_DOC_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UPDATE_VERSION
        {
            get
            {
                return _UPDATE_VERSION;
            }
            set
            {
                ReportPropertyChanging("UPDATE_VERSION");
                _UPDATE_VERSION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UPDATE_VERSION");
            }
        }
        private global::System.String _UPDATE_VERSION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> RELEASE_DATE
        {
            get
            {
                return _RELEASE_DATE;
            }
            set
            {
                ReportPropertyChanging("RELEASE_DATE");
                _RELEASE_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RELEASE_DATE");
            }
        }
        private Nullable<global::System.DateTime> _RELEASE_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_NUMBER
        {
            get
            {
                return _MESS_NUMBER;
            }
            set
            {
                ReportPropertyChanging("MESS_NUMBER");
                _MESS_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_NUMBER");
            }
        }
        private Nullable<global::System.Decimal> _MESS_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_DOCTYPE
        {
            get
            {
                return _MESS_DOCTYPE;
            }
            set
            {
                ReportPropertyChanging("MESS_DOCTYPE");
                _MESS_DOCTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_DOCTYPE");
            }
        }
        private Nullable<global::System.Decimal> _MESS_DOCTYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_REASON
        {
            get
            {
                return _MESS_REASON;
            }
            set
            {
                ReportPropertyChanging("MESS_REASON");
                _MESS_REASON = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_REASON");
            }
        }
        private Nullable<global::System.Decimal> _MESS_REASON;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String STATUSNAME
        {
            get
            {
                return _STATUSNAME;
            }
            set
            {
                ReportPropertyChanging("STATUSNAME");
                _STATUSNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUSNAME");
            }
        }
        private global::System.String _STATUSNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String STATUSNAME_KZ
        {
            get
            {
                return _STATUSNAME_KZ;
            }
            set
            {
                ReportPropertyChanging("STATUSNAME_KZ");
                _STATUSNAME_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUSNAME_KZ");
            }
        }
        private global::System.String _STATUSNAME_KZ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_STATUS
        {
            get
            {
                return _OPER_STATUS;
            }
            set
            {
                ReportPropertyChanging("OPER_STATUS");
                _OPER_STATUS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_STATUS");
            }
        }
        private Nullable<global::System.Decimal> _OPER_STATUS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_NAME
        {
            get
            {
                return _VELVAZO_NAME;
            }
            set
            {
                ReportPropertyChanging("VELVAZO_NAME");
                _VELVAZO_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_NAME");
            }
        }
        private global::System.String _VELVAZO_NAME;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_REFER")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MESS_VELVAZO_REFER : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MESS_VELVAZO_REFER object.
        /// 
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        /// <param name="rEFERID">Initial value of the REFERID property.</param>
        /// </summary>
        public static MESS_VELVAZO_REFER CreateMESS_VELVAZO_REFER(global::System.Decimal mESS_VELVAZO_ID, global::System.Decimal rEFERID)
        {
            MESS_VELVAZO_REFER mESS_VELVAZO_REFER = new MESS_VELVAZO_REFER();
            mESS_VELVAZO_REFER.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            mESS_VELVAZO_REFER.REFERID = rEFERID;
            return mESS_VELVAZO_REFER;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal REFERID
        {
            get
            {
                return _REFERID;
            }
            set
            {
                if (_REFERID != value)
                {
                    ReportPropertyChanging("REFERID");
                    _REFERID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("REFERID");
                }
            }
        }
        private global::System.Decimal _REFERID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String REFER_DOC_NUM
        {
            get
            {
                return _REFER_DOC_NUM;
            }
            set
            {
                ReportPropertyChanging("REFER_DOC_NUM");
                _REFER_DOC_NUM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REFER_DOC_NUM");
            }
        }
        private global::System.String _REFER_DOC_NUM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> REFER_DOC_DATE
        {
            get
            {
                return _REFER_DOC_DATE;
            }
            set
            {
                ReportPropertyChanging("REFER_DOC_DATE");
                _REFER_DOC_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFER_DOC_DATE");
            }
        }
        private Nullable<global::System.DateTime> _REFER_DOC_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String REFER_DOC_OPER
        {
            get
            {
                return _REFER_DOC_OPER;
            }
            set
            {
                ReportPropertyChanging("REFER_DOC_OPER");
                _REFER_DOC_OPER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REFER_DOC_OPER");
            }
        }
        private global::System.String _REFER_DOC_OPER;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_XML")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MESS_VELVAZO_XML : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MESS_VELVAZO_XML object.
        /// 
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        /// <param name="mESS_XML">Initial value of the MESS_XML property.</param>
        /// </summary>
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MESS_XML
        {
            get
            {
                return _MESS_XML;
            }
            set
            {
                ReportPropertyChanging("MESS_XML");
                _MESS_XML = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_XML");
            }
        }
        private global::System.String _MESS_XML;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MESS_SIGN
        {
            get
            {
                return _MESS_SIGN;
            }
            set
            {
                ReportPropertyChanging("MESS_SIGN");
                _MESS_SIGN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_SIGN");
            }
        }
        private global::System.String _MESS_SIGN;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_XML1", "MESS_VELVAZO")]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESSAGES_LIST_DESCR")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class MESSAGES_LIST_DESCR : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MESSAGES_LIST_DESCR object.
        /// 
        /// <param name="tABLENAME">Initial value of the TABLENAME property.</param>
        /// <param name="sTAGESID">Initial value of the STAGESID property.</param>
        /// <param name="sTATUSID">Initial value of the STATUSID property.</param>
        /// <param name="dOCTYPE">Initial value of the DOCTYPE property.</param>
        /// </summary>
        public static MESSAGES_LIST_DESCR CreateMESSAGES_LIST_DESCR(global::System.String tABLENAME, global::System.Decimal sTAGESID, global::System.Decimal sTATUSID, global::System.Decimal dOCTYPE)
        {
            MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR = new MESSAGES_LIST_DESCR();
            mESSAGES_LIST_DESCR.TABLENAME = tABLENAME;
            mESSAGES_LIST_DESCR.STAGESID = sTAGESID;
            mESSAGES_LIST_DESCR.STATUSID = sTATUSID;
            mESSAGES_LIST_DESCR.DOCTYPE = dOCTYPE;
            return mESSAGES_LIST_DESCR;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TABLENAME
        {
            get
            {
                return _TABLENAME;
            }
            set
            {
                if (_TABLENAME != value)
                {
                    ReportPropertyChanging("TABLENAME");
                    _TABLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TABLENAME");
                }
            }
        }
        private global::System.String _TABLENAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal STAGESID
        {
            get
            {
                return _STAGESID;
            }
            set
            {
                if (_STAGESID != value)
                {
                    ReportPropertyChanging("STAGESID");
                    _STAGESID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("STAGESID");
                }
            }
        }
        private global::System.Decimal _STAGESID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal STATUSID
        {
            get
            {
                return _STATUSID;
            }
            set
            {
                if (_STATUSID != value)
                {
                    ReportPropertyChanging("STATUSID");
                    _STATUSID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("STATUSID");
                }
            }
        }
        private global::System.Decimal _STATUSID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DOCTYPE
        {
            get
            {
                return _DOCTYPE;
            }
            set
            {
                if (_DOCTYPE != value)
                {
                    ReportPropertyChanging("DOCTYPE");
                    _DOCTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DOCTYPE");
                }
            }
        }
        private global::System.Decimal _DOCTYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCR_RUS
        {
            get
            {
                return _DESCR_RUS;
            }
            set
            {
                ReportPropertyChanging("DESCR_RUS");
                _DESCR_RUS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCR_RUS");
            }
        }
        private global::System.String _DESCR_RUS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCR_EN
        {
            get
            {
                return _DESCR_EN;
            }
            set
            {
                ReportPropertyChanging("DESCR_EN");
                _DESCR_EN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCR_EN");
            }
        }
        private global::System.String _DESCR_EN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCR_KAZ
        {
            get
            {
                return _DESCR_KAZ;
            }
            set
            {
                ReportPropertyChanging("DESCR_KAZ");
                _DESCR_KAZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCR_KAZ");
            }
        }
        private global::System.String _DESCR_KAZ;

        #endregion
    }

    #endregion
    
}
