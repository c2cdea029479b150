/*
 * Maps one row of the RegistrationRequestModel entity MESS_OFM onto an Entity Framework
 * EntityObject: message identifiers, type, status and stage codes, dates, parties and error codes.
 * Each scalar setter brackets the write with ReportPropertyChanging and ReportPropertyChanged, so
 * the change tracker and any PropertyChanged listeners see it. Each setter also passes the value
 * through StructuralObject.SetValidValue. Three references reach MESS_OFM_XML,
 * MESS_OFM_REGISTR_EXEC and MESSAGES_TYPES through the relationship manager, each by an
 * association name and target role that must match the model. The factory fills only the
 * non-nullable columns and leaves every nullable one null.
 */
namespace DALDATIX.Core.DAL.EF.RegistrationRequest
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes DataContractSerializer write each entity once and refer back to it
    /// afterwards. Without it, the two-way DataMember links between this type and MESS_OFM_XML or
    /// MESS_OFM_REGISTR_EXEC would recurse without end during serialization.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="MESS_OFM")]
    public class MESS_OFM : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="mESS_DOCID">Initial value of the MESS_DOCID property.</param>
        /// <param name="sTATUS">Initial value of the STATUS property.</param>
        /// <param name="sTAGE">Initial value of the STAGE property.</param>
        public static MESS_OFM CreateMESS_OFM(decimal mESS_OFM_ID, decimal mESS_TYPE, string mESS_DOCID, decimal sTATUS, decimal sTAGE)
        {
            // Every required column is set through its public setter rather than its field, so the
            // factory goes through the same notification and validation path as any later
            // assignment. For example, CreateMESS_OFM(5, 1, "D1", 0, 0) gives key 5, MESS_TYPE 1,
            // STATUS 0 and STAGE 0, with MESS_VERSION, MESS_PARENTID, the dates and the other
            // nullable columns left null.
            MESS_OFM mESS_OFM = new MESS_OFM();
            // A new object's key field starts at 0, so passing 0 here matches the field and the
            // guarded key setter reports nothing; any other key is reported as a change.
            mESS_OFM.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM.MESS_TYPE = mESS_TYPE;
            // MESS_DOCID is the only string the factory takes, and its setter rejects null, so a
            // null mESS_DOCID makes the factory throw before the object is returned.
            mESS_OFM.MESS_DOCID = mESS_DOCID;
            mESS_OFM.STATUS = sTATUS;
            mESS_OFM.STAGE = sTAGE;
            return mESS_OFM;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Entity key of this type; MESS_OFM_XML and MESS_OFM_REGISTR_EXEC each declare a decimal
        /// key with the same name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                // Unlike the other setters, the key setter reports only when the value actually
                // differs. Re-assigning the current key, for instance while copying values onto a
                // tracked object, therefore raises no change notification for the key.
                if (_MESS_OFM_ID != value)
                {
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private decimal _MESS_OFM_ID;
        
        /// <summary>
        /// Non-key setters report a change on every assignment, even when the new value equals the
        /// stored one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_TYPE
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
        private decimal _MESS_TYPE;
        
        /// <summary>
        /// String setters pass SetValidValue a second argument matching the attribute's IsNullable.
        /// Here it is true, so null is stored as is; MESS_DOCID passes false instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_VERSION
        {
            get
            {
                return _MESS_VERSION;
            }
            set
            {
                ReportPropertyChanging("MESS_VERSION");
                _MESS_VERSION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_VERSION");
            }
        }
        private string _MESS_VERSION;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MESS_DOCID
        {
            get
            {
                return _MESS_DOCID;
            }
            set
            {
                ReportPropertyChanging("MESS_DOCID");
                // With false, assigning null throws here, so after the factory MESS_DOCID can only
                // be replaced by another non-null string; an empty string is still accepted.
                _MESS_DOCID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_DOCID");
            }
        }
        private string _MESS_DOCID;
        
        /// <summary>
        /// Nullable decimals default to null, so a message made by the factory has no parent id
        /// until one is assigned, and null is distinct from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> MESS_PARENTID
        {
            get
            {
                return _MESS_PARENTID;
            }
            set
            {
                ReportPropertyChanging("MESS_PARENTID");
                _MESS_PARENTID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_PARENTID");
            }
        }
        private Nullable<decimal> _MESS_PARENTID;
        
        /// <summary>
        /// RECEIVE_DATE and SEND_DATE are both nullable and absent from the factory, so both stay
        /// null until they are assigned.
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
                ReportPropertyChanging("RECEIVE_DATE");
                _RECEIVE_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECEIVE_DATE");
            }
        }
        private Nullable<global::System.DateTime> _RECEIVE_DATE;
        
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
                ReportPropertyChanging("SEND_DATE");
                _SEND_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEND_DATE");
            }
        }
        private Nullable<global::System.DateTime> _SEND_DATE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SENDER
        {
            get
            {
                return _SENDER;
            }
            set
            {
                ReportPropertyChanging("SENDER");
                _SENDER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENDER");
            }
        }
        private string _SENDER;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RECEIVER
        {
            get
            {
                return _RECEIVER;
            }
            set
            {
                ReportPropertyChanging("RECEIVER");
                _RECEIVER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RECEIVER");
            }
        }
        private string _RECEIVER;
        
        /// <summary>
        /// STATUS and STAGE are non-nullable decimals; an object made with new rather than the
        /// factory holds 0 in both, which cannot be told apart from an explicit 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                ReportPropertyChanging("STATUS");
                _STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATUS");
            }
        }
        private decimal _STATUS;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal STAGE
        {
            get
            {
                return _STAGE;
            }
            set
            {
                ReportPropertyChanging("STAGE");
                _STAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STAGE");
            }
        }
        private decimal _STAGE;
        
        /// <summary>
        /// EXT_ERR_CODE and INT_ERR_CODE are independent nullable codes; null means no code is
        /// stored, which is different from a stored 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> EXT_ERR_CODE
        {
            get
            {
                return _EXT_ERR_CODE;
            }
            set
            {
                ReportPropertyChanging("EXT_ERR_CODE");
                _EXT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXT_ERR_CODE");
            }
        }
        private Nullable<decimal> _EXT_ERR_CODE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> INT_ERR_CODE
        {
            get
            {
                return _INT_ERR_CODE;
            }
            set
            {
                ReportPropertyChanging("INT_ERR_CODE");
                _INT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INT_ERR_CODE");
            }
        }
        private Nullable<decimal> _INT_ERR_CODE;
        
        /// <summary>
        /// MESS_FORM_GUID is held as a nullable string, not as a Guid, so no format check happens
        /// here and any text is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_FORM_GUID
        {
            get
            {
                return _MESS_FORM_GUID;
            }
            set
            {
                ReportPropertyChanging("MESS_FORM_GUID");
                _MESS_FORM_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_FORM_GUID");
            }
        }
        private string _MESS_FORM_GUID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> TR_TYPE
        {
            get
            {
                return _TR_TYPE;
            }
            set
            {
                ReportPropertyChanging("TR_TYPE");
                _TR_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TR_TYPE");
            }
        }
        private Nullable<decimal> _TR_TYPE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AUTHOR_NAME
        {
            get
            {
                return _AUTHOR_NAME;
            }
            set
            {
                ReportPropertyChanging("AUTHOR_NAME");
                _AUTHOR_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AUTHOR_NAME");
            }
        }
        private string _AUTHOR_NAME;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AUTHOR_DEPARTMENT
        {
            get
            {
                return _AUTHOR_DEPARTMENT;
            }
            set
            {
                ReportPropertyChanging("AUTHOR_DEPARTMENT");
                _AUTHOR_DEPARTMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AUTHOR_DEPARTMENT");
            }
        }
        private string _AUTHOR_DEPARTMENT;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> SOURCE_CODE
        {
            get
            {
                return _SOURCE_CODE;
            }
            set
            {
                ReportPropertyChanging("SOURCE_CODE");
                _SOURCE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SOURCE_CODE");
            }
        }
        private Nullable<decimal> _SOURCE_CODE;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from following this
        /// reference, while DataMember still lets DataContractSerializer include it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RegistrationRequestModel", "MESS_OFM_XML1", "MESS_OFM_XML")]
        public MESS_OFM_XML MESS_OFM_XML
        {
            get
            {
                // Value is null when no related MESS_OFM_XML is attached or loaded for this entity
                // in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_XML>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM_XML").Value;
            }
            // Assigning Value changes the association itself, so the MESS_OFM property on the
            // MESS_OFM_XML object reflects the new link as well.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_XML>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM_XML").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_XML> MESS_OFM_XMLReference
        {
            get
            {
                // Returns the EntityReference rather than the entity, which gives callers IsLoaded
                // and Load for reading the related row explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_XML>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM_XML");
            }
            set
            {
                // A null assignment is ignored. A non-null reference built elsewhere, such as one
                // rebuilt by DataContractSerializer, is attached to this entity through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_XML>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM_XML", value);
                }
            }
        }
    
        /// <summary>
        /// Uses the same association name, MESS_OFM_REGISTR_EXECMESS_OFM, as the MESS_OFM property
        /// of MESS_OFM_REGISTR_EXEC, so the two properties are the two ends of one link.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RegistrationRequestModel", "MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM_REGISTR_EXEC")]
        public MESS_OFM_REGISTR_EXEC MESS_OFM_REGISTR_EXEC
        {
            get
            {
                // Null when no MESS_OFM_REGISTR_EXEC is attached or loaded; the setter below
                // updates that object's MESS_OFM side as well.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_REGISTR_EXEC>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM_REGISTR_EXEC").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_REGISTR_EXEC>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM_REGISTR_EXEC").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_REGISTR_EXEC> MESS_OFM_REGISTR_EXECReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_REGISTR_EXEC>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM_REGISTR_EXEC");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_REGISTR_EXEC>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM_REGISTR_EXEC", value);
                }
            }
        }
    
        /// <summary>
        /// Reaches MESSAGES_TYPES through the association MESS_OFM_FK1. This is a separate
        /// reference from the MESS_TYPE column above, and setting one does not change the other.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RegistrationRequestModel", "MESS_OFM_FK1", "MESSAGES_TYPES")]
        public MESSAGES_TYPES MESSAGES_TYPES
        {
            get
            {
                // The association and role strings must match the model exactly; a mismatch makes
                // the relationship manager throw when the property is read or written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESSAGES_TYPES>("RegistrationRequestModel.MESS_OFM_FK1", "MESSAGES_TYPES").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESSAGES_TYPES>("RegistrationRequestModel.MESS_OFM_FK1", "MESSAGES_TYPES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESSAGES_TYPES> MESSAGES_TYPESReference
        {
            get
            {
                // Same EntityReference access as for the other references, here for
                // MESSAGES_TYPES.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESSAGES_TYPES>("RegistrationRequestModel.MESS_OFM_FK1", "MESSAGES_TYPES");
            }
            set
            {
                // As with the other reference setters, null is ignored, so this setter can attach
                // a reference but cannot clear one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESSAGES_TYPES>("RegistrationRequestModel.MESS_OFM_FK1", "MESSAGES_TYPES", value);
                }
            }
        }

        #endregion
    }
}
