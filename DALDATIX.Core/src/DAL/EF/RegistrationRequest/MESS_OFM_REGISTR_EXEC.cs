/*
 * Maps the RegistrationRequestModel entity MESS_OFM_REGISTR_EXEC, a row keyed by MESS_OFM_ID that
 * holds code values, a sender, a document type, status names and further codes. It follows the
 * same EntityObject pattern as MESS_OFM: each scalar write is bracketed by change notifications
 * and goes through StructuralObject.SetValidValue. The MESS_OFM reference is resolved by the
 * relationship manager under the association MESS_OFM_REGISTR_EXECMESS_OFM, which MESS_OFM uses
 * for its own side of the link. The factory sets the key and the two non-nullable code columns.
 */
namespace DALDATIX.Core.DAL.EF.RegistrationRequest
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true lets this object and the MESS_OFM it points back to serialize without
    /// endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="MESS_OFM_REGISTR_EXEC")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class MESS_OFM_REGISTR_EXEC : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_REGISTR_EXEC object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="velvaZo_CODE_AT">Initial value of the VELVAZO_CODE_AT property.</param>
        /// <param name="velvaZo_OPF_CODE_AT">Initial value of the VELVAZO_OPF_CODE_AT property.</param>
        public static MESS_OFM_REGISTR_EXEC CreateMESS_OFM_REGISTR_EXEC(decimal mESS_OFM_ID, decimal velvaZo_CODE_AT, decimal velvaZo_OPF_CODE_AT)
        {
            // VELVAZO_CODE_AT and VELVAZO_OPF_CODE_AT are the only non-key columns that must be set here.
            // The nullable VELVAZO_CODE and VELVAZO_OPF_CODE stay null until assigned.
            MESS_OFM_REGISTR_EXEC mESS_OFM_REGISTR_EXEC = new MESS_OFM_REGISTR_EXEC();
            // For example, CreateMESS_OFM_REGISTR_EXEC(7, 3, 4) gives key 7, VELVAZO_CODE_AT 3 and
            // VELVAZO_OPF_CODE_AT 4. Every string column and every other nullable decimal stays
            // null.
            mESS_OFM_REGISTR_EXEC.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_REGISTR_EXEC.VELVAZO_CODE_AT = velvaZo_CODE_AT;
            mESS_OFM_REGISTR_EXEC.VELVAZO_OPF_CODE_AT = velvaZo_OPF_CODE_AT;
            return mESS_OFM_REGISTR_EXEC;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Entity key, sharing its name and decimal type with the key of MESS_OFM.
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
                // Reports only on a real change, so repeating the current key raises no
                // notification. Because a new object's key is 0, a factory call with key 0 reports
                // nothing for it.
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
        /// VELVAZO_CODE is nullable, while VELVAZO_CODE_AT is not. A new object therefore holds null here
        /// but 0 in VELVAZO_CODE_AT until it is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> VELVAZO_CODE
        {
            get
            {
                return _VELVAZO_CODE;
            }
            set
            {
                ReportPropertyChanging("VELVAZO_CODE");
                _VELVAZO_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_CODE");
            }
        }
        private Nullable<decimal> _VELVAZO_CODE;
        
        /// <summary>
        /// Paired with the non-nullable VELVAZO_OPF_CODE_AT in the same way as VELVAZO_CODE: it is
        /// null here but 0 there on a fresh object until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> VELVAZO_OPF_CODE
        {
            get
            {
                return _VELVAZO_OPF_CODE;
            }
            set
            {
                ReportPropertyChanging("VELVAZO_OPF_CODE");
                _VELVAZO_OPF_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_OPF_CODE");
            }
        }
        private Nullable<decimal> _VELVAZO_OPF_CODE;
        
        /// <summary>
        /// The true argument lets SENDER hold null; STATUSNAME, STATUSNAME_KZ, MAINCODE and TAXCODE
        /// follow the same rule and accept any text, including an empty string.
        /// </summary>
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
        
        /// <summary>
        /// A nullable decimal, unlike the non-nullable MESS_TYPE on MESS_OFM; the two are separate
        /// columns on separate entities and are not kept in step here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> MESS_DOCTYPE
        {
            get
            {
                return _MESS_DOCTYPE;
            }
            set
            {
                ReportPropertyChanging("MESS_DOCTYPE");
                _MESS_DOCTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_DOCTYPE");
            }
        }
        private Nullable<decimal> _MESS_DOCTYPE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string STATUSNAME
        {
            get
            {
                return _STATUSNAME;
            }
            set
            {
                ReportPropertyChanging("STATUSNAME");
                _STATUSNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUSNAME");
            }
        }
        private string _STATUSNAME;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string STATUSNAME_KZ
        {
            get
            {
                return _STATUSNAME_KZ;
            }
            set
            {
                ReportPropertyChanging("STATUSNAME_KZ");
                _STATUSNAME_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUSNAME_KZ");
            }
        }
        private string _STATUSNAME_KZ;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MAINCODE
        {
            get
            {
                return _MAINCODE;
            }
            set
            {
                ReportPropertyChanging("MAINCODE");
                _MAINCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAINCODE");
            }
        }
        private string _MAINCODE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TAXCODE
        {
            get
            {
                return _TAXCODE;
            }
            set
            {
                ReportPropertyChanging("TAXCODE");
                _TAXCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TAXCODE");
            }
        }
        private string _TAXCODE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> SYSTEMID
        {
            get
            {
                return _SYSTEMID;
            }
            set
            {
                ReportPropertyChanging("SYSTEMID");
                _SYSTEMID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SYSTEMID");
            }
        }
        private Nullable<decimal> _SYSTEMID;
        
        /// <summary>
        /// Non-nullable, so it always has a value in memory, 0 by default. Like the other non-key
        /// setters, it reports a change on each assignment, even an unchanged one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal VELVAZO_CODE_AT
        {
            get
            {
                return _VELVAZO_CODE_AT;
            }
            set
            {
                ReportPropertyChanging("VELVAZO_CODE_AT");
                _VELVAZO_CODE_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_CODE_AT");
            }
        }
        private decimal _VELVAZO_CODE_AT;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal VELVAZO_OPF_CODE_AT
        {
            get
            {
                return _VELVAZO_OPF_CODE_AT;
            }
            set
            {
                ReportPropertyChanging("VELVAZO_OPF_CODE_AT");
                _VELVAZO_OPF_CODE_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_OPF_CODE_AT");
            }
        }
        private decimal _VELVAZO_OPF_CODE_AT;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                // Returns the EntityReference itself, exposing IsLoaded and Load for the related
                // MESS_OFM.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM");
            }
            set
            {
                // A null assignment is ignored, so this setter can attach a reference but never
                // clear one. Clearing is done by setting MESS_OFM, or the reference's Value, to
                // null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RegistrationRequestModel", "MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // Null when the related MESS_OFM is not attached or loaded. Assigning through the
                // setter also updates MESS_OFM.MESS_OFM_REGISTR_EXEC on the other object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM").Value = value;
            }
        }

        #endregion
    }
}
