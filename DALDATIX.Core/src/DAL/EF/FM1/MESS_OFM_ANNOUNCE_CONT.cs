/*
 * Maps one FM1MessagesModel MESS_OFM_ANNOUNCE_CONT row, keyed by MESS_OFM_ID alone, onto an Entity
 * Framework EntityObject with six nullable string columns. Each setter follows the same order:
 * partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, then partial Changed hook, so the change tracker and PropertyChanged
 * listeners see each edit. Only the key setter ignores an assignment equal to the current value.
 * The MESS_OFM navigation pair reads and writes the related MESS_OFM through the
 * RelationshipManager under the relationship name MESS_OFM_ANNONCE_CFK, which has to match the
 * model string exactly for the lookup to succeed.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF.FM1
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_CONT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_OFM_ANNOUNCE_CONT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_CONT object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_ANNOUNCE_CONT CreateMESS_OFM_ANNOUNCE_CONT(global::System.Decimal mESS_OFM_ID)
        {
            // Only the key is set, so all six string columns start null. Passing 7 runs the key
            // setter once, and it fires its notifications because 7 differs from the default 0.
            // Passing 0 skips them but ends in the same state.
            MESS_OFM_ANNOUNCE_CONT mESS_OFM_ANNOUNCE_CONT = new MESS_OFM_ANNOUNCE_CONT();
            mESS_OFM_ANNOUNCE_CONT.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_ANNOUNCE_CONT;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                // This equality guard means that re-assigning the current key calls no hooks and
                // reports nothing to the tracker.
                if (_MESS_OFM_ID != value)
                {
                    OnMESS_OFM_IDChanging(value);
                    // The tracker is told before the write so it can keep the value being
                    // replaced.
                    ReportPropertyChanging("MESS_OFM_ID");
                    // A decimal passes through SetValidValue unchanged.
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    // The Changed hook runs last, after listeners have been notified, so it
                    // observes the stored value.
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field. Its default of 0 is what the guard compares against on the first
        /// assignment.
        /// </summary>
        private global::System.Decimal _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CONTACT_SECONDNAME
        {
            get
            {
                return _CONTACT_SECONDNAME;
            }
            set
            {
                // There is no guard here, so assigning the current string again still calls both
                // hooks and reports a change.
                OnCONTACT_SECONDNAMEChanging(value);
                ReportPropertyChanging("CONTACT_SECONDNAME");
                // Passing true accepts null, matching IsNullable=true on the attribute. With
                // false, a null would throw instead of being stored.
                _CONTACT_SECONDNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONTACT_SECONDNAME");
                OnCONTACT_SECONDNAMEChanged();
            }
        }
        private global::System.String _CONTACT_SECONDNAME;
        partial void OnCONTACT_SECONDNAMEChanging(global::System.String value);
        partial void OnCONTACT_SECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CONTACT_FIRSTNAME
        {
            get
            {
                return _CONTACT_FIRSTNAME;
            }
            set
            {
                // This uses the same unguarded, null-accepting sequence as CONTACT_SECONDNAME.
                OnCONTACT_FIRSTNAMEChanging(value);
                ReportPropertyChanging("CONTACT_FIRSTNAME");
                _CONTACT_FIRSTNAME = StructuralObject.SetValidValue(value, true);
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
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _CONTACT_MIDDLENAME = StructuralObject.SetValidValue(value, true);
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
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _CONTACT_JOB = StructuralObject.SetValidValue(value, true);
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
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CONTACT_PHONE
        {
            get
            {
                return _CONTACT_PHONE;
            }
            set
            {
                // Like the other string columns, phone data is stored exactly as given. Nothing
                // here trims, formats or checks its content.
                OnCONTACT_PHONEChanging(value);
                ReportPropertyChanging("CONTACT_PHONE");
                _CONTACT_PHONE = StructuralObject.SetValidValue(value, true);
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
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CONTACT_EMAIL
        {
            get
            {
                return _CONTACT_EMAIL;
            }
            set
            {
                // This is the last of the six string columns and follows the same unguarded
                // sequence, so equal values still count as changes.
                OnCONTACT_EMAILChanging(value);
                ReportPropertyChanging("CONTACT_EMAIL");
                _CONTACT_EMAIL = StructuralObject.SetValidValue(value, true);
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
        [DataMemberAttribute]
        [SoapIgnore]
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_CFK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // The reference is fetched by relationship name and target role on each read.
                // Value is null while no MESS_OFM is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM").Value;
            }
            // Setting an entity links it under MESS_OFM_ANNONCE_CFK, and setting null clears the
            // link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM").Value = value;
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
                // Returns the EntityReference itself, so callers can Load the MESS_OFM or read its
                // EntityKey without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM");
            }
            set
            {
                // A null is ignored, which leaves the current reference untouched. A non-null
                // reference is installed as this entity's end of the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }

    #endregion
    
}
#pragma warning restore 1591
