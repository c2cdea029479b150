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
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_ACCOUNTS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_OFM_ANNOUNCE_ACCOUNTS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_ACCOUNTS object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="mEMBERID">Initial value of the MEMBERID property.</param>
        /// <param name="aCCOUNTID">Initial value of the ACCOUNTID property.</param>
        public static MESS_OFM_ANNOUNCE_ACCOUNTS CreateMESS_OFM_ANNOUNCE_ACCOUNTS(global::System.Decimal mESS_OFM_ID, global::System.Decimal mEMBERID, global::System.Decimal aCCOUNTID)
        {
            // Builds a detached entity with only the three key columns filled, so all four string
            // columns start null. For example, (5, 12, 3) runs each key setter once. For
            // MESS_OFM_ID, 5 differs from the default 0, so that setter fires its notifications.
            // An argument of 0 equals the default and is skipped, which leaves the field at 0 all
            // the same.
            MESS_OFM_ANNOUNCE_ACCOUNTS mESS_OFM_ANNOUNCE_ACCOUNTS = new MESS_OFM_ANNOUNCE_ACCOUNTS();
            mESS_OFM_ANNOUNCE_ACCOUNTS.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_ANNOUNCE_ACCOUNTS.MEMBERID = mEMBERID;
            mESS_OFM_ANNOUNCE_ACCOUNTS.ACCOUNTID = aCCOUNTID;
            return mESS_OFM_ANNOUNCE_ACCOUNTS;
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
                // Only a different value goes on, so assigning the current key again raises no
                // notifications and calls no hooks.
                if (_MESS_OFM_ID != value)
                {
                    // The Changing hook sees the incoming value before the field is touched. If no
                    // implementing partial declaration exists, the language drops this call
                    // entirely.
                    OnMESS_OFM_IDChanging(value);
                    // This must come before the write so the tracker can capture the original
                    // value before it is overwritten.
                    ReportPropertyChanging("MESS_OFM_ID");
                    // For a decimal this returns the value unchanged, since there is no null case
                    // to check.
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    // This must follow the write so the tracker and PropertyChanged listeners read
                    // the new value; for an attached entity it marks the property modified.
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field. Its default of 0 is what the equality guard compares against on the first
        /// assignment.
        /// </summary>
        private global::System.Decimal _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal MEMBERID
        {
            get
            {
                return _MEMBERID;
            }
            set
            {
                // This uses the same guarded sequence as MESS_OFM_ID for the second of the three
                // key columns.
                if (_MEMBERID != value)
                {
                    OnMEMBERIDChanging(value);
                    ReportPropertyChanging("MEMBERID");
                    _MEMBERID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MEMBERID");
                    OnMEMBERIDChanged();
                }
            }
        }
        private global::System.Decimal _MEMBERID;
        partial void OnMEMBERIDChanging(global::System.Decimal value);
        partial void OnMEMBERIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ACCOUNTNUMBER
        {
            get
            {
                return _ACCOUNTNUMBER;
            }
            set
            {
                // Unlike the key setters, there is no equality guard here. Every assignment, even
                // of the same string, calls both hooks and reports a change to the tracker.
                OnACCOUNTNUMBERChanging(value);
                ReportPropertyChanging("ACCOUNTNUMBER");
                // The true argument declares the column nullable, so null is stored as is instead
                // of being rejected.
                _ACCOUNTNUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ACCOUNTNUMBER");
                OnACCOUNTNUMBERChanged();
            }
        }
        private global::System.String _ACCOUNTNUMBER;
        partial void OnACCOUNTNUMBERChanging(global::System.String value);
        partial void OnACCOUNTNUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BANKNAME
        {
            get
            {
                return _BANKNAME;
            }
            set
            {
                // This is the same unguarded, null-accepting sequence as ACCOUNTNUMBER, so
                // repeating a value still reports a change.
                OnBANKNAMEChanging(value);
                ReportPropertyChanging("BANKNAME");
                _BANKNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BANKNAME");
                OnBANKNAMEChanged();
            }
        }
        private global::System.String _BANKNAME;
        partial void OnBANKNAMEChanging(global::System.String value);
        partial void OnBANKNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BANKCODE
        {
            get
            {
                return _BANKCODE;
            }
            set
            {
                OnBANKCODEChanging(value);
                ReportPropertyChanging("BANKCODE");
                _BANKCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BANKCODE");
                OnBANKCODEChanged();
            }
        }
        private global::System.String _BANKCODE;
        partial void OnBANKCODEChanging(global::System.String value);
        partial void OnBANKCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BANKADDRESS
        {
            get
            {
                return _BANKADDRESS;
            }
            set
            {
                OnBANKADDRESSChanging(value);
                ReportPropertyChanging("BANKADDRESS");
                _BANKADDRESS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BANKADDRESS");
                OnBANKADDRESSChanged();
            }
        }
        private global::System.String _BANKADDRESS;
        partial void OnBANKADDRESSChanging(global::System.String value);
        partial void OnBANKADDRESSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal ACCOUNTID
        {
            get
            {
                return _ACCOUNTID;
            }
            set
            {
                // This is the third key column and is guarded like the other two, so only a real
                // change reaches the hooks and the tracker.
                if (_ACCOUNTID != value)
                {
                    OnACCOUNTIDChanging(value);
                    ReportPropertyChanging("ACCOUNTID");
                    _ACCOUNTID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ACCOUNTID");
                    OnACCOUNTIDChanged();
                }
            }
        }
        private global::System.Decimal _ACCOUNTID;
        partial void OnACCOUNTIDChanging(global::System.Decimal value);
        partial void OnACCOUNTIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute]
        [SoapIgnore]
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_MEMB")]
        public MESS_OFM_ANNOUNCE_MEMB MESS_OFM_ANNOUNCE_MEMB
        {
            get
            {
                // The reference is looked up by relationship name and target role on each read.
                // Value is null while no MESS_OFM_ANNOUNCE_MEMB is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_MEMB").Value;
            }
            // Assigning an entity links it through MESS_OFM_ACCOUNT_FK, and assigning null removes
            // the current link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_MEMB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_ANNOUNCE_MEMB> MESS_OFM_ANNOUNCE_MEMBReference
        {
            get
            {
                // Returns the EntityReference itself, which gives callers Load and the related
                // EntityKey without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_MEMB");
            }
            set
            {
                // A null assignment is ignored, so a serializer that writes null leaves the
                // existing reference in place; a non-null reference is installed for this
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_MEMB", value);
                }
            }
        }


        #endregion

    }

    #endregion
    
}
#pragma warning restore 1591
