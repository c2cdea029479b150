using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="EXP_FM2_LOG")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EXP_FM2_LOG : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EXP_FM2_LOG object.
        /// </summary>
        /// <param name="mESSAGE_ID">Initial value of the MESSAGE_ID property.</param>
        /// <param name="dATE_CREATED">Initial value of the DATE_CREATED property.</param>
        /// <param name="dATE_RESEIVED">Initial value of the DATE_RESEIVED property.</param>
        /// <param name="dATE_EXPORTED">Initial value of the DATE_EXPORTED property.</param>
        public static EXP_FM2_LOG CreateEXP_FM2_LOG(global::System.Decimal mESSAGE_ID, global::System.DateTime dATE_CREATED, global::System.DateTime dATE_RESEIVED, global::System.DateTime dATE_EXPORTED)
        {
            EXP_FM2_LOG eXP_FM2_LOG = new EXP_FM2_LOG();
            eXP_FM2_LOG.MESSAGE_ID = mESSAGE_ID;
            eXP_FM2_LOG.DATE_CREATED = dATE_CREATED;
            eXP_FM2_LOG.DATE_RESEIVED = dATE_RESEIVED;
            eXP_FM2_LOG.DATE_EXPORTED = dATE_EXPORTED;
            return eXP_FM2_LOG;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESSAGE_ID
        {
            get
            {
                return _MESSAGE_ID;
            }
            set
            {
                if (_MESSAGE_ID != value)
                {
                    ReportPropertyChanging("MESSAGE_ID");
                    _MESSAGE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESSAGE_ID");
                }
            }
        }
        private global::System.Decimal _MESSAGE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_CREATED
        {
            get
            {
                return _DATE_CREATED;
            }
            set
            {
                ReportPropertyChanging("DATE_CREATED");
                _DATE_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATED");
            }
        }
        private global::System.DateTime _DATE_CREATED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_RESEIVED
        {
            get
            {
                return _DATE_RESEIVED;
            }
            set
            {
                ReportPropertyChanging("DATE_RESEIVED");
                _DATE_RESEIVED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_RESEIVED");
            }
        }
        private global::System.DateTime _DATE_RESEIVED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_EXPORTED
        {
            get
            {
                return _DATE_EXPORTED;
            }
            set
            {
                ReportPropertyChanging("DATE_EXPORTED");
                _DATE_EXPORTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_EXPORTED");
            }
        }
        private global::System.DateTime _DATE_EXPORTED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DATE_IMPORTED
        {
            get
            {
                return _DATE_IMPORTED;
            }
            set
            {
                ReportPropertyChanging("DATE_IMPORTED");
                _DATE_IMPORTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_IMPORTED");
            }
        }
        private Nullable<global::System.DateTime> _DATE_IMPORTED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> IMP_STATUS
        {
            get
            {
                return _IMP_STATUS;
            }
            set
            {
                ReportPropertyChanging("IMP_STATUS");
                _IMP_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IMP_STATUS");
            }
        }
        private Nullable<global::System.Int16> _IMP_STATUS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IMP_COMMENTS
        {
            get
            {
                return _IMP_COMMENTS;
            }
            set
            {
                ReportPropertyChanging("IMP_COMMENTS");
                _IMP_COMMENTS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IMP_COMMENTS");
            }
        }
        private global::System.String _IMP_COMMENTS;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_LOG_MESSAGE_ID_FK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="EXP_FM2_RESPONSIBLE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EXP_FM2_RESPONSIBLE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EXP_FM2_RESPONSIBLE object.
        /// </summary>
        /// <param name="mESSAGE_ID">Initial value of the MESSAGE_ID property.</param>
        public static EXP_FM2_RESPONSIBLE CreateEXP_FM2_RESPONSIBLE(global::System.Decimal mESSAGE_ID)
        {
            EXP_FM2_RESPONSIBLE eXP_FM2_RESPONSIBLE = new EXP_FM2_RESPONSIBLE();
            eXP_FM2_RESPONSIBLE.MESSAGE_ID = mESSAGE_ID;
            return eXP_FM2_RESPONSIBLE;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESSAGE_ID
        {
            get
            {
                return _MESSAGE_ID;
            }
            set
            {
                if (_MESSAGE_ID != value)
                {
                    ReportPropertyChanging("MESSAGE_ID");
                    _MESSAGE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESSAGE_ID");
                }
            }
        }
        private global::System.Decimal _MESSAGE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LASTNAME
        {
            get
            {
                return _LASTNAME;
            }
            set
            {
                ReportPropertyChanging("LASTNAME");
                _LASTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LASTNAME");
            }
        }
        private global::System.String _LASTNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIRSTNAME
        {
            get
            {
                return _FIRSTNAME;
            }
            set
            {
                ReportPropertyChanging("FIRSTNAME");
                _FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRSTNAME");
            }
        }
        private global::System.String _FIRSTNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MIDDLENAME
        {
            get
            {
                return _MIDDLENAME;
            }
            set
            {
                ReportPropertyChanging("MIDDLENAME");
                _MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MIDDLENAME");
            }
        }
        private global::System.String _MIDDLENAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String POSITION
        {
            get
            {
                return _POSITION;
            }
            set
            {
                ReportPropertyChanging("POSITION");
                _POSITION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("POSITION");
            }
        }
        private global::System.String _POSITION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PHONE
        {
            get
            {
                return _PHONE;
            }
            set
            {
                ReportPropertyChanging("PHONE");
                _PHONE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PHONE");
            }
        }
        private global::System.String _PHONE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EMAIL
        {
            get
            {
                return _EMAIL;
            }
            set
            {
                ReportPropertyChanging("EMAIL");
                _EMAIL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EMAIL");
            }
        }
        private global::System.String _EMAIL;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_RESP_MESSAGE_ID_FK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
