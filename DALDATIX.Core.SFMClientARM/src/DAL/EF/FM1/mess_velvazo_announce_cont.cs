/*
 * Defines an Entity Framework entity object in the "Model1" model, keyed by a decimal
 * MESS_VELVAZO_ID, holding six nullable string columns and a link to one related MESS_VELVAZO
 * entity. Each scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, a validated write to the backing field, ReportPropertyChanged and then a
 * partial Changed hook, so the context's change tracker sees the old value before the write and
 * the new one after it. The related MESS_VELVAZO is reached through the RelationshipManager by
 * relationship name and role, either as the entity itself or as its EntityReference wrapper.
 */
namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{

    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_ANNOUNCE_CONT")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MESS_VELVAZO_ANNOUNCE_CONT : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_VELVAZO_ANNOUNCE_CONT object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        public static MESS_VELVAZO_ANNOUNCE_CONT CreateMESS_VELVAZO_ANNOUNCE_CONT(global::System.Decimal mESS_VELVAZO_ID)
        {
            // The factory sets only the key, because it is the one non-nullable property; the six
            // contact strings start as null, which their IsNullable=true mapping allows.
            MESS_VELVAZO_ANNOUNCE_CONT mESS_VELVAZO_ANNOUNCE_CONT = new MESS_VELVAZO_ANNOUNCE_CONT();
            mESS_VELVAZO_ANNOUNCE_CONT.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            return mESS_VELVAZO_ANNOUNCE_CONT;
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
                // Assigning the value the key already holds does nothing: no hooks run and no
                // notifications go out. For example, setting 5 and then 5 again reports only the
                // first change.
                if (_MESS_VELVAZO_ID != value)
                {
                    // The Changing hook runs before anything is reported, so an implementation
                    // sees the incoming value while _MESS_VELVAZO_ID still holds the old one.
                    // Without an implementation in another part of this partial class, the call
                    // has no effect.
                    OnMESS_VELVAZO_IDChanging(value);
                    // ReportPropertyChanging must come before the field write so the tracker can
                    // record the original value. Swapping it with the assignment below would make
                    // the tracker record the new value as the original.
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    // For a decimal, SetValidValue returns the value unchanged. The call keeps the
                    // write path the same as for the string properties.
                    _MESS_VELVAZO_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key, which defaults to 0m until the factory or the setter
        /// assigns it.
        /// </summary>
        private global::System.Decimal _MESS_VELVAZO_ID;
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CONTACT_SECONDNAME
        {
            get
            {
                return _CONTACT_SECONDNAME;
            }
            set
            {
                // Unlike the key setter, there is no equality check here. Assigning the same
                // string again still runs both hooks and both notifications, so the property can
                // be reported as changed without any difference in value.
                OnCONTACT_SECONDNAMEChanging(value);
                ReportPropertyChanging("CONTACT_SECONDNAME");
                // Passing true to SetValidValue accepts null, matching IsNullable=true on the
                // attribute above. With false, a null would be rejected with an exception instead
                // of being stored.
                _CONTACT_SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_SECONDNAME");
                OnCONTACT_SECONDNAMEChanged();
            }
        }
        /// <summary>
        /// Holds the mapped column value; it is null until it is set or materialized from a query.
        /// </summary>
        private global::System.String _CONTACT_SECONDNAME;
        partial void OnCONTACT_SECONDNAMEChanging(global::System.String value);
        partial void OnCONTACT_SECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CONTACT_FIRSTNAME
        {
            get
            {
                return _CONTACT_FIRSTNAME;
            }
            set
            {
                OnCONTACT_FIRSTNAMEChanging(value);
                ReportPropertyChanging("CONTACT_FIRSTNAME");
                // Same notify-write-notify order as CONTACT_SECONDNAME; null is stored as is, and
                // an empty string stays empty rather than becoming null.
                _CONTACT_FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_FIRSTNAME");
                OnCONTACT_FIRSTNAMEChanged();
            }
        }
        private global::System.String _CONTACT_FIRSTNAME;
        partial void OnCONTACT_FIRSTNAMEChanging(global::System.String value);
        partial void OnCONTACT_FIRSTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CONTACT_MIDDLENAME
        {
            get
            {
                return _CONTACT_MIDDLENAME;
            }
            set
            {
                OnCONTACT_MIDDLENAMEChanging(value);
                ReportPropertyChanging("CONTACT_MIDDLENAME");
                // Same sequence as the other contact strings. The name passed to
                // ReportPropertyChanging and ReportPropertyChanged must match the property name
                // exactly, or the tracker cannot map the change to a member.
                _CONTACT_MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_MIDDLENAME");
                OnCONTACT_MIDDLENAMEChanged();
            }
        }
        private global::System.String _CONTACT_MIDDLENAME;
        partial void OnCONTACT_MIDDLENAMEChanging(global::System.String value);
        partial void OnCONTACT_MIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CONTACT_JOB
        {
            get
            {
                return _CONTACT_JOB;
            }
            set
            {
                OnCONTACT_JOBChanging(value);
                ReportPropertyChanging("CONTACT_JOB");
                // The string is stored as given, with no trimming or length check in this setter;
                // any length limit from the mapping is not applied here.
                _CONTACT_JOB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_JOB");
                OnCONTACT_JOBChanged();
            }
        }
        private global::System.String _CONTACT_JOB;
        partial void OnCONTACT_JOBChanging(global::System.String value);
        partial void OnCONTACT_JOBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CONTACT_PHONE
        {
            get
            {
                return _CONTACT_PHONE;
            }
            set
            {
                OnCONTACT_PHONEChanging(value);
                ReportPropertyChanging("CONTACT_PHONE");
                // As with the other contact columns, every assignment is reported, including one
                // that writes the same phone string again.
                _CONTACT_PHONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_PHONE");
                OnCONTACT_PHONEChanged();
            }
        }
        private global::System.String _CONTACT_PHONE;
        partial void OnCONTACT_PHONEChanging(global::System.String value);
        partial void OnCONTACT_PHONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CONTACT_EMAIL
        {
            get
            {
                return _CONTACT_EMAIL;
            }
            set
            {
                OnCONTACT_EMAILChanging(value);
                ReportPropertyChanging("CONTACT_EMAIL");
                // Last scalar property. All six string properties share the null-allowing
                // SetValidValue overload, so none of them can reject null on write.
                _CONTACT_EMAIL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_EMAIL");
                OnCONTACT_EMAILChanged();
            }
        }
        private global::System.String _CONTACT_EMAIL;
        partial void OnCONTACT_EMAILChanging(global::System.String value);
        partial void OnCONTACT_EMAILChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MESS_VELVAZO MESS_VELVAZO
        {
            // Returns the single related entity for the "MESS_VELVAZO" role; null means no
            // MESS_VELVAZO is currently associated with this entity. XmlIgnore and SoapIgnore keep
            // the XML and SOAP serializers from following this link, while DataMember keeps it in
            // data contract serialization. IsReference=true on the class lets such cycles be
            // written once per object.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO").Value;
            }
            // Setting Value replaces the current association with the given entity, and assigning
            // null removes it. This goes through the same reference object that
            // MESS_VELVAZOReference exposes.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO").Value = value;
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
                // The relationship name and role must match the model exactly:
                // "MESS_VELVAZO_ANNONCE_CFK" is spelled as in the model, not corrected. A mismatch
                // fails at runtime, not at compile time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO");
            }
            // Allows a whole EntityReference, for example one produced by data contract
            // deserialization of this DataMember property, to be installed as this entity's end of
            // the relationship.
            set
            {
                // Assigning null is silently ignored and leaves the existing reference in place.
                // Only a non-null reference is passed to InitializeRelatedReference, under the
                // same relationship name and role as the getter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion

    
    }

    #endregion

    
}
