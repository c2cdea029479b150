namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_ANNOUNCE_INFO")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class MESS_VELVAZO_ANNOUNCE_INFO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_VELVAZO_ANNOUNCE_INFO object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        public static MESS_VELVAZO_ANNOUNCE_INFO CreateMESS_VELVAZO_ANNOUNCE_INFO(global::System.Decimal mESS_VELVAZO_ID)
        {
            MESS_VELVAZO_ANNOUNCE_INFO mESS_VELVAZO_ANNOUNCE_INFO = new MESS_VELVAZO_ANNOUNCE_INFO();
            mESS_VELVAZO_ANNOUNCE_INFO.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            return mESS_VELVAZO_ANNOUNCE_INFO;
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
        public Nullable<global::System.Decimal> MESS_NUMBER
        {
            get
            {
                return _MESS_NUMBER;
            }
            set
            {
                ReportPropertyChanging("MESS_NUMBER");
                _MESS_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_NUMBER");
            }
        }
        private Nullable<global::System.Decimal> _MESS_NUMBER;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MESS_DATE
        {
            get
            {
                return _MESS_DATE;
            }
            set
            {
                ReportPropertyChanging("MESS_DATE");
                _MESS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_DATE");
            }
        }
        private Nullable<global::System.DateTime> _MESS_DATE;
    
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
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
            }
        }
        private Nullable<global::System.Decimal> _MESS_TYPE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_OPER_STATUS
        {
            get
            {
                return _MESS_OPER_STATUS;
            }
            set
            {
                ReportPropertyChanging("MESS_OPER_STATUS");
                _MESS_OPER_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_OPER_STATUS");
            }
        }
        private Nullable<global::System.Decimal> _MESS_OPER_STATUS;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_REASON_CODE
        {
            get
            {
                return _MESS_REASON_CODE;
            }
            set
            {
                ReportPropertyChanging("MESS_REASON_CODE");
                _MESS_REASON_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_REASON_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MESS_REASON_CODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_SUSPIC_CODE
        {
            get
            {
                return _MESS_SUSPIC_CODE;
            }
            set
            {
                ReportPropertyChanging("MESS_SUSPIC_CODE");
                _MESS_SUSPIC_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_SUSPIC_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MESS_SUSPIC_CODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MESS_TRANS_DATE
        {
            get
            {
                return _MESS_TRANS_DATE;
            }
            set
            {
                ReportPropertyChanging("MESS_TRANS_DATE");
                _MESS_TRANS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TRANS_DATE");
            }
        }
        private Nullable<global::System.DateTime> _MESS_TRANS_DATE;

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO")]
        public MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion
    }
    
}
