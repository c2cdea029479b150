#pragma warning disable 1591

namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_ANNOUNCE_OPER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MESS_VELVAZO_ANNOUNCE_OPER : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_VELVAZO_ANNOUNCE_OPER object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        public static MESS_VELVAZO_ANNOUNCE_OPER CreateMESS_VELVAZO_ANNOUNCE_OPER(global::System.Decimal mESS_VELVAZO_ID)
        {
            MESS_VELVAZO_ANNOUNCE_OPER mESS_VELVAZO_ANNOUNCE_OPER = new MESS_VELVAZO_ANNOUNCE_OPER();
            mESS_VELVAZO_ANNOUNCE_OPER.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            return mESS_VELVAZO_ANNOUNCE_OPER;
        }

        #endregion
        #region Primitive Properties
    
    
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
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
        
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
                ReportPropertyChanging("OPER_NUMBER");
                _OPER_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_NUMBER");
            }
        }
        private global::System.String _OPER_NUMBER;
    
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
                ReportPropertyChanging("OPER_IDVIEW");
                _OPER_IDVIEW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDVIEW");
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDVIEW;
    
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
                ReportPropertyChanging("OPER_IDTYPE");
                _OPER_IDTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDTYPE");
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDTYPE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_MEMBERS_COUNT
        {
            get
            {
                return _OPER_MEMBERS_COUNT;
            }
            set
            {
                ReportPropertyChanging("OPER_MEMBERS_COUNT");
                _OPER_MEMBERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_MEMBERS_COUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_MEMBERS_COUNT;
    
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
                ReportPropertyChanging("OPER_CURRENCY_CODE");
                _OPER_CURRENCY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_CODE");
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_CODE;
    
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
                ReportPropertyChanging("OPER_CURRENCY_AMOUNT");
                _OPER_CURRENCY_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_AMOUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_AMOUNT;
    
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
                ReportPropertyChanging("OPER_TENGE_AMOUNT");
                _OPER_TENGE_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TENGE_AMOUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_TENGE_AMOUNT;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_REASON
        {
            get
            {
                return _OPER_REASON;
            }
            set
            {
                ReportPropertyChanging("OPER_REASON");
                _OPER_REASON = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_REASON");
            }
        }
        private global::System.String _OPER_REASON;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OPER_DOC_DATE
        {
            get
            {
                return _OPER_DOC_DATE;
            }
            set
            {
                ReportPropertyChanging("OPER_DOC_DATE");
                _OPER_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_DOC_DATE");
            }
        }
        private Nullable<global::System.DateTime> _OPER_DOC_DATE;
    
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
                ReportPropertyChanging("OPER_DOC_NUMBER");
                _OPER_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NUMBER");
            }
        }
        private global::System.String _OPER_DOC_NUMBER;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_SUSP_FIRST
        {
            get
            {
                return _OPER_SUSP_FIRST;
            }
            set
            {
                ReportPropertyChanging("OPER_SUSP_FIRST");
                _OPER_SUSP_FIRST = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_FIRST");
            }
        }
        private Nullable<global::System.Decimal> _OPER_SUSP_FIRST;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_SUSP_SECOND
        {
            get
            {
                return _OPER_SUSP_SECOND;
            }
            set
            {
                ReportPropertyChanging("OPER_SUSP_SECOND");
                _OPER_SUSP_SECOND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_SECOND");
            }
        }
        private Nullable<global::System.Decimal> _OPER_SUSP_SECOND;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_SUSP_THIRD
        {
            get
            {
                return _OPER_SUSP_THIRD;
            }
            set
            {
                ReportPropertyChanging("OPER_SUSP_THIRD");
                _OPER_SUSP_THIRD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_THIRD");
            }
        }
        private Nullable<global::System.Decimal> _OPER_SUSP_THIRD;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DIFFICULTIES
        {
            get
            {
                return _OPER_DIFFICULTIES;
            }
            set
            {
                ReportPropertyChanging("OPER_DIFFICULTIES");
                _OPER_DIFFICULTIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DIFFICULTIES");
            }
        }
        private global::System.String _OPER_DIFFICULTIES;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOPINFO
        {
            get
            {
                return _OPER_DOPINFO;
            }
            set
            {
                ReportPropertyChanging("OPER_DOPINFO");
                _OPER_DOPINFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOPINFO");
            }
        }
        private global::System.String _OPER_DOPINFO;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_ISNOTIDTYPED
        {
            get
            {
                return _OPER_ISNOTIDTYPED;
            }
            set
            {
                ReportPropertyChanging("OPER_ISNOTIDTYPED");
                _OPER_ISNOTIDTYPED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_ISNOTIDTYPED");
            }
        }
        private Nullable<global::System.Decimal> _OPER_ISNOTIDTYPED;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OPER_TRANS_DATE
        {
            get
            {
                return _OPER_TRANS_DATE;
            }
            set
            {
                ReportPropertyChanging("OPER_TRANS_DATE");
                _OPER_TRANS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TRANS_DATE");
            }
        }
        private Nullable<global::System.DateTime> _OPER_TRANS_DATE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_MERCH_TYPES
        {
            get
            {
                return _OPER_MERCH_TYPES;
            }
            set
            {
                ReportPropertyChanging("OPER_MERCH_TYPES");
                _OPER_MERCH_TYPES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_MERCH_TYPES");
            }
        }
        private Nullable<global::System.Decimal> _OPER_MERCH_TYPES;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_MERCH_REGINFO
        {
            get
            {
                return _OPER_MERCH_REGINFO;
            }
            set
            {
                ReportPropertyChanging("OPER_MERCH_REGINFO");
                _OPER_MERCH_REGINFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_MERCH_REGINFO");
            }
        }
        private global::System.String _OPER_MERCH_REGINFO;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_REFERS_COUNT
        {
            get
            {
                return _OPER_REFERS_COUNT;
            }
            set
            {
                ReportPropertyChanging("OPER_REFERS_COUNT");
                _OPER_REFERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_REFERS_COUNT");
            }
        }
        private Nullable<global::System.Decimal> _OPER_REFERS_COUNT;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO")]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion

    }
}
