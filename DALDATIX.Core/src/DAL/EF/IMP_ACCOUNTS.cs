/*
 * Defines an Entity Framework entity mapped to the IMP_ACCOUNTS type of the Model6 conceptual
 * model. It holds one account row with a composite key of three decimals and four nullable text
 * fields. Every setter runs the same sequence: a partial hook, ReportPropertyChanging, storing the
 * value through StructuralObject.SetValidValue, ReportPropertyChanged, then a second hook, so an
 * ObjectContext such as ImportContext can track edits. The key setters skip the whole sequence
 * when the value is unchanged, while the string setters run it on every assignment.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="Model6", Name="IMP_ACCOUNTS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IMP_ACCOUNTS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IMP_ACCOUNTS object.
        /// </summary>
        /// <param name="lOG_ID">Initial value of the LOG_ID property.</param>
        /// <param name="mEMBERID">Initial value of the MEMBERID property.</param>
        /// <param name="aCCOUNTID">Initial value of the ACCOUNTID property.</param>
        public static IMP_ACCOUNTS CreateIMP_ACCOUNTS(global::System.Decimal lOG_ID, global::System.Decimal mEMBERID, global::System.Decimal aCCOUNTID)
        {
            // A new entity is detached and its decimal keys start at zero. Passing zero for a key
            // makes the setter's inequality check false, so no notifications fire, and the stored
            // value stays zero.
            IMP_ACCOUNTS iMP_ACCOUNTS = new IMP_ACCOUNTS();
            iMP_ACCOUNTS.LOG_ID = lOG_ID;
            iMP_ACCOUNTS.MEMBERID = mEMBERID;
            iMP_ACCOUNTS.ACCOUNTID = aCCOUNTID;
            return iMP_ACCOUNTS;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal LOG_ID
        {
            get
            {
                return _LOG_ID;
            }
            set
            {
                // Assigning the same key value returns without notifying. This keeps re-assigning
                // an equal key harmless on an attached entity, because Entity Framework raises an
                // error when a key property of a tracked, unchanged entity is reported as
                // changing.
                if (_LOG_ID != value)
                {
                    // The partial hook runs before any notification. A body given for it in
                    // another part of this partial class can inspect or throw on the incoming
                    // value before the context sees a change; if no part gives it a body, the call
                    // has no effect.
                    OnLOG_IDChanging(value);
                    ReportPropertyChanging("LOG_ID");
                    // For a non-nullable decimal, SetValidValue returns the value as is, so the
                    // field simply takes the new key.
                    _LOG_ID = StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged must follow ReportPropertyChanging for the same
                    // property name. The pair lets the change tracker record the edit and raises
                    // the PropertyChanged event.
                    ReportPropertyChanged("LOG_ID");
                    OnLOG_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first part of the three-part key; the three key fields together
        /// identify the entity within the context.
        /// </summary>
        private decimal _LOG_ID;
        partial void OnLOG_IDChanging(decimal value);
        partial void OnLOG_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MEMBERID
        {
            get
            {
                return _MEMBERID;
            }
            set
            {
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
        private decimal _MEMBERID;
        partial void OnMEMBERIDChanging(decimal value);
        partial void OnMEMBERIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ACCOUNTID
        {
            get
            {
                return _ACCOUNTID;
            }
            set
            {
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
        private decimal _ACCOUNTID;
        partial void OnACCOUNTIDChanging(decimal value);
        partial void OnACCOUNTIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ACCOUNTNUMBER
        {
            get
            {
                return _ACCOUNTNUMBER;
            }
            set
            {
                // Unlike the key setters there is no equality check. Assigning the same string,
                // including null over null, still passes through both hooks and both
                // notifications.
                OnACCOUNTNUMBERChanging(value);
                ReportPropertyChanging("ACCOUNTNUMBER");
                // The second argument allows null, so SetValidValue returns either null or the
                // given string. Passing false instead would make a null assignment throw, so true
                // matches the column's IsNullable=true mapping.
                _ACCOUNTNUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ACCOUNTNUMBER");
                OnACCOUNTNUMBERChanged();
            }
        }
        private string _ACCOUNTNUMBER;
        partial void OnACCOUNTNUMBERChanging(string value);
        partial void OnACCOUNTNUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BANKNAME
        {
            get
            {
                return _BANKNAME;
            }
            set
            {
                OnBANKNAMEChanging(value);
                ReportPropertyChanging("BANKNAME");
                _BANKNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BANKNAME");
                OnBANKNAMEChanged();
            }
        }
        private string _BANKNAME;
        partial void OnBANKNAMEChanging(string value);
        partial void OnBANKNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BANKCODE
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
        private string _BANKCODE;
        partial void OnBANKCODEChanging(string value);
        partial void OnBANKCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BANKADDRESS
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
        /// <summary>
        /// Last of the four nullable text fields; like the others it may hold null and is null on a
        /// new entity until assigned.
        /// </summary>
        private string _BANKADDRESS;
        partial void OnBANKADDRESSChanging(string value);
        partial void OnBANKADDRESSChanged();
        #endregion

    }
}
