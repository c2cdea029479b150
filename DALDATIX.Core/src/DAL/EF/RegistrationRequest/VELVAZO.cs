/*
 * Maps the VELVAZO entity of the RegistrationRequestModel conceptual model onto an Entity
 * Framework EntityObject, with CFMID as its only key and CFMCODE as the only other non-nullable
 * property. CreateVELVAZO builds an instance by assigning those two values through their setters,
 * so the same notification path runs as for any later assignment. Every setter follows one
 * sequence: a partial Changing hook, ReportPropertyChanging, SetValidValue into the private
 * backing field, ReportPropertyChanged, then a partial Changed hook. Only the CFMID setter first
 * compares the new value with the stored one; the others report on every assignment. The data
 * contract and serializable attributes let instances pass through serializers, with object
 * references preserved.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DALDATIX.Core.DAL.EF.RegistrationRequest
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="VELVAZO")]
    public partial class VELVAZO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new VELVAZO object.
        /// </summary>
        /// <param name="cFMID">Initial value of the CFMID property.</param>
        /// <param name="cFMCODE">Initial value of the CFMCODE property.</param>
        public static VELVAZO CreateVELVAZO(global::System.Decimal cFMID, global::System.Decimal cFMCODE)
        {
            // The implicit parameterless constructor leaves every backing field at its default:
            // _CFMID and _CFMCODE at 0, and each nullable number, date and string at null.
            // Anything the caller does not assign afterwards reads back as null.
            VELVAZO velvaZo = new VELVAZO();
            // Assigning through the property rather than the field runs the full setter. For
            // CreateVELVAZO(5, 12) the fresh key 0 differs from 5, so both hooks and both reports
            // run and _CFMID ends at 5.
            velvaZo.CFMID = cFMID;
            // CFMCODE has no equality guard, so this assignment goes through both hooks and both
            // reports. That holds even for CreateVELVAZO(5, 0), where the stored 0 is written
            // again as 0.
            velvaZo.CFMCODE = cFMCODE;
            // Nothing here attaches the object to a context. It stays detached until a caller adds
            // or attaches it, and every nullable property is still null at that point.
            return velvaZo;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal CFMID
        {
            // Reads the backing field directly; the getter neither loads data nor reports anything
            // to the change tracker.
            get
            {
                return _CFMID;
            }
            set
            {
                // When the new key equals the stored one, the setter returns without any hook or
                // report. Writing 5 over a key of 5 therefore leaves both the object and its
                // tracked state untouched.
                if (_CFMID != value)
                {
                    // The Changing hook receives the incoming value while _CFMID still holds the
                    // old one. An implementation in another part of this partial class can throw
                    // to reject the value; nothing is then reported and the old key stays. If no
                    // part implements the hook, the compiler drops the call.
                    OnCFMIDChanging(value);
                    // Reporting before the assignment lets Entity Framework record the original
                    // value first. For a key property, this is also where Entity Framework refuses
                    // a change on an entity it already tracks as persisted, throwing before the
                    // field is written.
                    ReportPropertyChanging("CFMID");
                    // For a non-nullable decimal, SetValidValue simply returns the value. Any
                    // decimal, including 0 or a negative number, becomes the key.
                    _CFMID = StructuralObject.SetValidValue(value);
                    // This runs only after the field holds the new value, so the tracker and any
                    // PropertyChanged listener read the updated key. Swapping this line with the
                    // assignment would let them see the old key instead.
                    ReportPropertyChanged("CFMID");
                    // The Changed hook runs last, after the tracker has been told, so code in it
                    // sees the finished state of the property.
                    OnCFMIDChanged();
                }
            }
        }
        /// <summary>
        /// The backing field starts at zero, so a new VELVAZO has key 0 until CFMID is set. Because of
        /// the guard above, setting the key to 0 on a fresh object produces no notifications at
        /// all.
        /// </summary>
        private global::System.Decimal _CFMID;
        /// <summary>
        /// These partial method declarations return void and have no body here. Another part of the
        /// partial class may supply one; otherwise every call to them is removed at compile time.
        /// </summary>
        partial void OnCFMIDChanging(global::System.Decimal value);
        partial void OnCFMIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal CFMCODE
        {
            get
            {
                return _CFMCODE;
            }
            // Unlike CFMID, there is no comparison with the stored value. Every assignment runs
            // both hooks and both reports, even when 12 is written over 12.
            set
            {
                OnCFMCODEChanging(value);
                // The string passed to ReportPropertyChanging and ReportPropertyChanged must match
                // the mapped property name exactly. Renaming the property without updating both
                // literals breaks its notifications.
                ReportPropertyChanging("CFMCODE");
                // CFMCODE is mapped with IsNullable false, and as a plain decimal it cannot hold
                // null, so SetValidValue has nothing to reject and passes the value through.
                _CFMCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFMCODE");
                OnCFMCODEChanged();
            }
        }
        /// <summary>
        /// Stays 0 until assigned. Because 0 is a valid decimal, an object created without the
        /// factory still carries a value for this required property.
        /// </summary>
        private global::System.Decimal _CFMCODE;
        partial void OnCFMCODEChanging(global::System.Decimal value);
        partial void OnCFMCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> MAINCODE
        {
            // MAINCODE and TAXCODE are nullable 64-bit integers, while most other numeric
            // properties here are nullable decimals. A decimal needs an explicit cast to long
            // before it can be assigned to them.
            get
            {
                return _MAINCODE;
            }
            set
            {
                // As in every setter, the Changing hook runs before any report. An exception
                // thrown by an implementation of the hook stops the assignment and leaves no trace
                // in the tracker.
                OnMAINCODEChanging(value);
                ReportPropertyChanging("MAINCODE");
                // SetValidValue on a nullable long returns the value unchanged. Null is accepted,
                // and it is also what the field holds before the first assignment.
                _MAINCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAINCODE");
                OnMAINCODEChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory never sets it.
        /// </summary>
        private Nullable<global::System.Int64> _MAINCODE;
        partial void OnMAINCODEChanging(Nullable<global::System.Int64> value);
        partial void OnMAINCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> TAXCODE
        {
            get
            {
                return _TAXCODE;
            }
            set
            {
                OnTAXCODEChanging(value);
                ReportPropertyChanging("TAXCODE");
                // Stored independently of MAINCODE. Neither setter reads or adjusts the other, so
                // no rule linking the two is kept by these setters.
                _TAXCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TAXCODE");
                OnTAXCODEChanged();
            }
        }
        private Nullable<global::System.Int64> _TAXCODE;
        partial void OnTAXCODEChanging(Nullable<global::System.Int64> value);
        partial void OnTAXCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> OKPO
        {
            get
            {
                return _OKPO;
            }
            set
            {
                OnOKPOChanging(value);
                ReportPropertyChanging("OKPO");
                // A nullable decimal taken as given, with no range, scale or digit count enforced.
                // For example, 0, -1 and null are all stored.
                _OKPO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OKPO");
                OnOKPOChanged();
            }
        }
        private Nullable<global::System.Decimal> _OKPO;
        partial void OnOKPOChanging(Nullable<global::System.Decimal> value);
        partial void OnOKPOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String OKED
        {
            get
            {
                return _OKED;
            }
            set
            {
                OnOKEDChanging(value);
                ReportPropertyChanging("OKED");
                // The second argument, true, tells SetValidValue that null is allowed, matching
                // IsNullable true on the mapping. Null is stored without complaint, and a non-null
                // string is stored exactly as passed, untrimmed.
                _OKED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OKED");
                OnOKEDChanged();
            }
        }
        /// <summary>
        /// Null until assigned; an empty string and null remain distinct values here.
        /// </summary>
        private global::System.String _OKED;
        partial void OnOKEDChanging(global::System.String value);
        partial void OnOKEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FULLNAME
        {
            get
            {
                return _FULLNAME;
            }
            set
            {
                OnFULLNAMEChanging(value);
                ReportPropertyChanging("FULLNAME");
                // Null strings pass through SetValidValue because of its true argument, so
                // clearing a name by assigning null is reported like any other change.
                _FULLNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FULLNAME");
                OnFULLNAMEChanged();
            }
        }
        private global::System.String _FULLNAME;
        partial void OnFULLNAMEChanging(global::System.String value);
        partial void OnFULLNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SHORTNAME
        {
            get
            {
                return _SHORTNAME;
            }
            set
            {
                OnSHORTNAMEChanging(value);
                ReportPropertyChanging("SHORTNAME");
                // The setter applies no length limit; a string of any length is kept in the field.
                _SHORTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHORTNAME");
                OnSHORTNAMEChanged();
            }
        }
        private global::System.String _SHORTNAME;
        partial void OnSHORTNAMEChanging(global::System.String value);
        partial void OnSHORTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> REGISTR_DATE
        {
            get
            {
                return _REGISTR_DATE;
            }
            set
            {
                OnREGISTR_DATEChanging(value);
                ReportPropertyChanging("REGISTR_DATE");
                // The date is stored as given; this setter does not change its Kind, time zone or
                // time-of-day part.
                _REGISTR_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REGISTR_DATE");
                OnREGISTR_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _REGISTR_DATE;
        partial void OnREGISTR_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnREGISTR_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REGGISTR_NUMBER
        {
            get
            {
                return _REGGISTR_NUMBER;
            }
            set
            {
                OnREGGISTR_NUMBERChanging(value);
                ReportPropertyChanging("REGGISTR_NUMBER");
                // The literal keeps the property's own spelling, REGGISTR_NUMBER. The report
                // strings must match that spelling exactly, so renaming the property means
                // changing both literals and the model mapping together.
                _REGGISTR_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REGGISTR_NUMBER");
                OnREGGISTR_NUMBERChanged();
            }
        }
        private global::System.String _REGGISTR_NUMBER;
        partial void OnREGGISTR_NUMBERChanging(global::System.String value);
        partial void OnREGGISTR_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REGISTR_WHO
        {
            get
            {
                return _REGISTR_WHO;
            }
            set
            {
                OnREGISTR_WHOChanging(value);
                ReportPropertyChanging("REGISTR_WHO");
                // Any string or null is accepted; the setter does not check it against any list of
                // values.
                _REGISTR_WHO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REGISTR_WHO");
                OnREGISTR_WHOChanged();
            }
        }
        private global::System.String _REGISTR_WHO;
        partial void OnREGISTR_WHOChanging(global::System.String value);
        partial void OnREGISTR_WHOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_KATO
        {
            get
            {
                return _REG_KATO;
            }
            set
            {
                OnREG_KATOChanging(value);
                ReportPropertyChanging("REG_KATO");
                // Kept as a string, so leading zeros in a value such as "0012" survive. In the
                // decimal code properties further down, that value would become 12.
                _REG_KATO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_KATO");
                OnREG_KATOChanged();
            }
        }
        private global::System.String _REG_KATO;
        partial void OnREG_KATOChanging(global::System.String value);
        partial void OnREG_KATOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_STREET
        {
            get
            {
                return _REG_STREET;
            }
            set
            {
                OnREG_STREETChanging(value);
                ReportPropertyChanging("REG_STREET");
                // REG_STREET holds text, while REG_STREET_CODE further down holds a decimal.
                // Separate setters assign them, and nothing here keeps the two consistent.
                _REG_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_STREET");
                OnREG_STREETChanged();
            }
        }
        private global::System.String _REG_STREET;
        partial void OnREG_STREETChanging(global::System.String value);
        partial void OnREG_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_HOUSE
        {
            get
            {
                return _REG_HOUSE;
            }
            set
            {
                OnREG_HOUSEChanging(value);
                ReportPropertyChanging("REG_HOUSE");
                // Each address part has its own setter and its own notifications. Assigning
                // REG_STREET, REG_HOUSE and REG_OFFICE yields three ReportPropertyChanging and
                // three ReportPropertyChanged calls.
                _REG_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_HOUSE");
                OnREG_HOUSEChanged();
            }
        }
        private global::System.String _REG_HOUSE;
        partial void OnREG_HOUSEChanging(global::System.String value);
        partial void OnREG_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_OFFICE
        {
            get
            {
                return _REG_OFFICE;
            }
            set
            {
                OnREG_OFFICEChanging(value);
                ReportPropertyChanging("REG_OFFICE");
                _REG_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_OFFICE");
                OnREG_OFFICEChanged();
            }
        }
        private global::System.String _REG_OFFICE;
        partial void OnREG_OFFICEChanging(global::System.String value);
        partial void OnREG_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_POSTINDEX
        {
            get
            {
                return _REG_POSTINDEX;
            }
            set
            {
                OnREG_POSTINDEXChanging(value);
                ReportPropertyChanging("REG_POSTINDEX");
                // Stored as text, so formatting such as spaces or leading zeros is preserved
                // exactly as assigned.
                _REG_POSTINDEX = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_POSTINDEX");
                OnREG_POSTINDEXChanged();
            }
        }
        private global::System.String _REG_POSTINDEX;
        partial void OnREG_POSTINDEXChanging(global::System.String value);
        partial void OnREG_POSTINDEXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> KFMSTATUS
        {
            get
            {
                return _KFMSTATUS;
            }
            set
            {
                OnKFMSTATUSChanging(value);
                ReportPropertyChanging("KFMSTATUS");
                // A nullable decimal with no set of allowed values enforced here; any decimal or
                // null is stored.
                _KFMSTATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KFMSTATUS");
                OnKFMSTATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _KFMSTATUS;
        partial void OnKFMSTATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnKFMSTATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_AREA
        {
            get
            {
                return _REG_AREA;
            }
            set
            {
                OnREG_AREAChanging(value);
                ReportPropertyChanging("REG_AREA");
                // As with every string here, assigning null clears the value and is still reported
                // as a change.
                _REG_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_AREA");
                OnREG_AREAChanged();
            }
        }
        private global::System.String _REG_AREA;
        partial void OnREG_AREAChanging(global::System.String value);
        partial void OnREG_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_DISTRICT
        {
            get
            {
                return _REG_DISTRICT;
            }
            set
            {
                OnREG_DISTRICTChanging(value);
                ReportPropertyChanging("REG_DISTRICT");
                _REG_DISTRICT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_DISTRICT");
                OnREG_DISTRICTChanged();
            }
        }
        private global::System.String _REG_DISTRICT;
        partial void OnREG_DISTRICTChanging(global::System.String value);
        partial void OnREG_DISTRICTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REG_CITY
        {
            get
            {
                return _REG_CITY;
            }
            set
            {
                OnREG_CITYChanging(value);
                ReportPropertyChanging("REG_CITY");
                _REG_CITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_CITY");
                OnREG_CITYChanged();
            }
        }
        private global::System.String _REG_CITY;
        partial void OnREG_CITYChanging(global::System.String value);
        partial void OnREG_CITYChanged();
    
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
                // Kept as a string rather than a number, so it is stored and compared as text;
                // "01" and "1" are different values here.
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
        public global::System.String FASTI_NAME
        {
            get
            {
                return _FASTI_NAME;
            }
            set
            {
                OnFASTI_NAMEChanging(value);
                ReportPropertyChanging("FASTI_NAME");
                _FASTI_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FASTI_NAME");
                OnFASTI_NAMEChanged();
            }
        }
        private global::System.String _FASTI_NAME;
        partial void OnFASTI_NAMEChanging(global::System.String value);
        partial void OnFASTI_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> REG_AREA_CODE
        {
            get
            {
                return _REG_AREA_CODE;
            }
            set
            {
                OnREG_AREA_CODEChanging(value);
                ReportPropertyChanging("REG_AREA_CODE");
                // The setter does no rounding and keeps the decimal's scale. 1 and 1.0 compare
                // equal as values even though their scales differ.
                _REG_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_AREA_CODE");
                OnREG_AREA_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _REG_AREA_CODE;
        partial void OnREG_AREA_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnREG_AREA_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> REG_DISTRICT_CODE
        {
            get
            {
                return _REG_DISTRICT_CODE;
            }
            set
            {
                OnREG_DISTRICT_CODEChanging(value);
                ReportPropertyChanging("REG_DISTRICT_CODE");
                // Setting this code does not update REG_DISTRICT, and setting REG_DISTRICT does
                // not update it. Callers who change one must set the other themselves if the two
                // are to agree.
                _REG_DISTRICT_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_DISTRICT_CODE");
                OnREG_DISTRICT_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _REG_DISTRICT_CODE;
        partial void OnREG_DISTRICT_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnREG_DISTRICT_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> REG_CITY_CODE
        {
            get
            {
                return _REG_CITY_CODE;
            }
            set
            {
                OnREG_CITY_CODEChanging(value);
                ReportPropertyChanging("REG_CITY_CODE");
                _REG_CITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_CITY_CODE");
                OnREG_CITY_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _REG_CITY_CODE;
        partial void OnREG_CITY_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnREG_CITY_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> REG_STREET_CODE
        {
            get
            {
                return _REG_STREET_CODE;
            }
            set
            {
                OnREG_STREET_CODEChanging(value);
                ReportPropertyChanging("REG_STREET_CODE");
                _REG_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_STREET_CODE");
                OnREG_STREET_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _REG_STREET_CODE;
        partial void OnREG_STREET_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnREG_STREET_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> REG_HOUSE_CODE
        {
            get
            {
                return _REG_HOUSE_CODE;
            }
            set
            {
                OnREG_HOUSE_CODEChanging(value);
                ReportPropertyChanging("REG_HOUSE_CODE");
                // Null until assigned. The nullable type keeps a null code and a code of 0 apart
                // as distinct values.
                _REG_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_HOUSE_CODE");
                OnREG_HOUSE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _REG_HOUSE_CODE;
        partial void OnREG_HOUSE_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnREG_HOUSE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> REG_OFFICE_CODE
        {
            get
            {
                return _REG_OFFICE_CODE;
            }
            set
            {
                OnREG_OFFICE_CODEChanging(value);
                ReportPropertyChanging("REG_OFFICE_CODE");
                _REG_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_OFFICE_CODE");
                OnREG_OFFICE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _REG_OFFICE_CODE;
        partial void OnREG_OFFICE_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnREG_OFFICE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> PASSPORT_STATUS
        {
            get
            {
                return _PASSPORT_STATUS;
            }
            set
            {
                OnPASSPORT_STATUSChanging(value);
                ReportPropertyChanging("PASSPORT_STATUS");
                // Any decimal or null is stored unchecked, with the same hook and report sequence
                // as the other nullable decimals.
                _PASSPORT_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PASSPORT_STATUS");
                OnPASSPORT_STATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _PASSPORT_STATUS;
        partial void OnPASSPORT_STATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnPASSPORT_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> CFMTYPE
        {
            get
            {
                return _CFMTYPE;
            }
            set
            {
                OnCFMTYPEChanging(value);
                ReportPropertyChanging("CFMTYPE");
                // Unlike CFMID and CFMCODE, this decimal is nullable, so it may remain null after
                // the factory returns.
                _CFMTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFMTYPE");
                OnCFMTYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _CFMTYPE;
        partial void OnCFMTYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnCFMTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ORGCODE
        {
            get
            {
                return _ORGCODE;
            }
            set
            {
                OnORGCODEChanging(value);
                ReportPropertyChanging("ORGCODE");
                _ORGCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORGCODE");
                OnORGCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ORGCODE;
        partial void OnORGCODEChanging(Nullable<global::System.Decimal> value);
        partial void OnORGCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SECONDNAME
        {
            get
            {
                return _SECONDNAME;
            }
            set
            {
                OnSECONDNAMEChanging(value);
                ReportPropertyChanging("SECONDNAME");
                // SECONDNAME, FIRSTNAME and MIDDLENAME are separate properties with separate
                // reports. Nothing here joins them into FULLNAME or splits FULLNAME into them.
                _SECONDNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SECONDNAME");
                OnSECONDNAMEChanged();
            }
        }
        private global::System.String _SECONDNAME;
        partial void OnSECONDNAMEChanging(global::System.String value);
        partial void OnSECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FIRSTNAME
        {
            get
            {
                return _FIRSTNAME;
            }
            set
            {
                OnFIRSTNAMEChanging(value);
                ReportPropertyChanging("FIRSTNAME");
                _FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRSTNAME");
                OnFIRSTNAMEChanged();
            }
        }
        private global::System.String _FIRSTNAME;
        partial void OnFIRSTNAMEChanging(global::System.String value);
        partial void OnFIRSTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MIDDLENAME
        {
            get
            {
                return _MIDDLENAME;
            }
            set
            {
                OnMIDDLENAMEChanging(value);
                ReportPropertyChanging("MIDDLENAME");
                _MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MIDDLENAME");
                OnMIDDLENAMEChanged();
            }
        }
        private global::System.String _MIDDLENAME;
        partial void OnMIDDLENAMEChanging(global::System.String value);
        partial void OnMIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> AC_DOC_TYPECODE
        {
            get
            {
                return _AC_DOC_TYPECODE;
            }
            set
            {
                OnAC_DOC_TYPECODEChanging(value);
                ReportPropertyChanging("AC_DOC_TYPECODE");
                // The AC_DOC_ properties have independent setters. Nothing here requires
                // AC_DOC_NUMBER, AC_DOC_SERIES, AC_DOC_WHOM or AC_DOC_DATE to be filled when
                // AC_DOC_TYPECODE is, or the reverse.
                _AC_DOC_TYPECODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AC_DOC_TYPECODE");
                OnAC_DOC_TYPECODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _AC_DOC_TYPECODE;
        partial void OnAC_DOC_TYPECODEChanging(Nullable<global::System.Decimal> value);
        partial void OnAC_DOC_TYPECODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AC_DOC_NUMBER
        {
            get
            {
                return _AC_DOC_NUMBER;
            }
            set
            {
                OnAC_DOC_NUMBERChanging(value);
                ReportPropertyChanging("AC_DOC_NUMBER");
                // Stored as a string, untrimmed and unvalidated, so any spaces or separators in it
                // are kept.
                _AC_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AC_DOC_NUMBER");
                OnAC_DOC_NUMBERChanged();
            }
        }
        private global::System.String _AC_DOC_NUMBER;
        partial void OnAC_DOC_NUMBERChanging(global::System.String value);
        partial void OnAC_DOC_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AC_DOC_SERIES
        {
            get
            {
                return _AC_DOC_SERIES;
            }
            set
            {
                OnAC_DOC_SERIESChanging(value);
                ReportPropertyChanging("AC_DOC_SERIES");
                _AC_DOC_SERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AC_DOC_SERIES");
                OnAC_DOC_SERIESChanged();
            }
        }
        private global::System.String _AC_DOC_SERIES;
        partial void OnAC_DOC_SERIESChanging(global::System.String value);
        partial void OnAC_DOC_SERIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AC_DOC_WHOM
        {
            get
            {
                return _AC_DOC_WHOM;
            }
            set
            {
                OnAC_DOC_WHOMChanging(value);
                ReportPropertyChanging("AC_DOC_WHOM");
                _AC_DOC_WHOM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AC_DOC_WHOM");
                OnAC_DOC_WHOMChanged();
            }
        }
        private global::System.String _AC_DOC_WHOM;
        partial void OnAC_DOC_WHOMChanging(global::System.String value);
        partial void OnAC_DOC_WHOMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> AC_DOC_DATE
        {
            get
            {
                return _AC_DOC_DATE;
            }
            set
            {
                OnAC_DOC_DATEChanging(value);
                ReportPropertyChanging("AC_DOC_DATE");
                // As with the other dates here, assigning null clears the value and still goes
                // through both reports.
                _AC_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AC_DOC_DATE");
                OnAC_DOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _AC_DOC_DATE;
        partial void OnAC_DOC_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnAC_DOC_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                OnMESS_OFM_IDChanging(value);
                ReportPropertyChanging("MESS_OFM_ID");
                // Held as a plain nullable decimal; the setter does not look up or check any other
                // entity with this value.
                _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_OFM_ID");
                OnMESS_OFM_IDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ISENABLE
        {
            get
            {
                return _ISENABLE;
            }
            set
            {
                OnISENABLEChanging(value);
                ReportPropertyChanging("ISENABLE");
                // Accepts any decimal or null; the setter does not restrict it to any particular
                // set of values.
                _ISENABLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISENABLE");
                OnISENABLEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ISENABLE;
        partial void OnISENABLEChanging(Nullable<global::System.Decimal> value);
        partial void OnISENABLEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> REGDATE
        {
            get
            {
                return _REGDATE;
            }
            set
            {
                OnREGDATEChanging(value);
                ReportPropertyChanging("REGDATE");
                // Independent of REGISTR_DATE; assigning either date leaves the other unchanged.
                _REGDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REGDATE");
                OnREGDATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _REGDATE;
        partial void OnREGDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnREGDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String REASON_BLOCK
        {
            get
            {
                return _REASON_BLOCK;
            }
            set
            {
                OnREASON_BLOCKChanging(value);
                ReportPropertyChanging("REASON_BLOCK");
                // Null and any string are accepted, and the setter does not tie this value to
                // ISENABLE or any other property.
                _REASON_BLOCK = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REASON_BLOCK");
                OnREASON_BLOCKChanged();
            }
        }
        private global::System.String _REASON_BLOCK;
        partial void OnREASON_BLOCKChanging(global::System.String value);
        partial void OnREASON_BLOCKChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> SOURCETYPEID
        {
            get
            {
                return _SOURCETYPEID;
            }
            set
            {
                OnSOURCETYPEIDChanging(value);
                ReportPropertyChanging("SOURCETYPEID");
                // Follows the same sequence as every other setter: hooks around the two reports,
                // with SetValidValue passing the nullable decimal through unchanged.
                _SOURCETYPEID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SOURCETYPEID");
                OnSOURCETYPEIDChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory leaves it untouched.
        /// </summary>
        private Nullable<global::System.Decimal> _SOURCETYPEID;
        partial void OnSOURCETYPEIDChanging(Nullable<global::System.Decimal> value);
        partial void OnSOURCETYPEIDChanged();

        #endregion
    
    }

    #endregion
    
    
}
