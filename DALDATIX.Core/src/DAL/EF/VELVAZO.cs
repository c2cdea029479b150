/*
 * Defines one Entity Framework entity, VELVAZO, whose instances are change-tracked objects with a
 * decimal key CFMID, a required decimal CFMCODE and many optional text, number and date columns.
 * Each property keeps its value in a private field. Each setter runs the same five steps in a
 * fixed order: a partial Changing hook, ReportPropertyChanging, a write through
 * StructuralObject.SetValidValue, ReportPropertyChanged, and a partial Changed hook; CFMID alone
 * skips all five when the value is unchanged. CreateVELVAZO builds an instance with both
 * non-nullable columns set and leaves every other property null. The class attributes map it to
 * entity type VELVAZO in model namespace Model4, and DataContract with IsReference=true lets the
 * data-contract serializer keep shared or cyclic references as single objects.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model4", Name="VELVAZO")]
    public partial class VELVAZO : EntityObject
    {
        /// <summary>
        /// Builds a new, unattached instance and sets only the two columns the model marks
        /// IsNullable=false. For example, CreateVELVAZO(7m, 101m) yields CFMID 7 and CFMCODE 101,
        /// with every other property null. Passing 0 for cFMID leaves the key at its default
        /// without any notification, because a new field already holds 0 and the CFMID setter skips
        /// equal values.
        /// </summary>
        public static VELVAZO CreateVELVAZO(global::System.Decimal cFMID, global::System.Decimal cFMCODE)
        {
            VELVAZO velvaZo = new VELVAZO();
            // Assigning through the properties rather than the backing fields means any
            // implemented CFMIDChanging, CFMIDChanged, CFMCODEChanging or CFMCODEChanged hook also
            // runs during construction.
            velvaZo.CFMID = cFMID;
            velvaZo.CFMCODE = cFMCODE;
            return velvaZo;
        }
        /// <summary>
        /// EntityKeyProperty=true makes CFMID the entity's identity in the model. The object state
        /// manager matches tracked objects to rows by this value, so one context cannot track two
        /// instances with the same CFMID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public decimal CFMID
        {
            // Returns the field directly; reading a property never reports anything to the change
            // tracker.
            get
            {
                return _CFMID;
            }
            set
            {
                // This is the only setter in the class with an equality guard. Reassigning the
                // current key, such as 42 to 42, does nothing. A different value, such as 42 to
                // 43, runs the hooks and reports the change.
                if (_CFMID != value)
                {
                    // Runs before anything changes, so a hook implementation receives the new
                    // value while CFMID still returns the old one. If the hook throws, the field
                    // and both reports are skipped.
                    CFMIDChanging(value);
                    // Reporting before the write lets the change tracker and PropertyChanging
                    // listeners capture the old value. The string names the property and has to
                    // stay in step with it if the property is renamed.
                    ReportPropertyChanging("CFMID");
                    // For a decimal, SetValidValue returns the value unchanged. This line is the
                    // only place the stored key changes.
                    _CFMID = StructuralObject.SetValidValue(value);
                    // Must come after the write so that listeners and the change tracker read the
                    // new value. It pairs with the ReportPropertyChanging call above, and the two
                    // have to stay together and in this order.
                    ReportPropertyChanged("CFMID");
                    // Runs last, after listeners have been told, so hook code that reads CFMID
                    // sees the settled value.
                    CFMIDChanged();
                }
            }
        }
        /// <summary>
        /// Holds 0 on a fresh object; the guard above compares against this field.
        /// </summary>
        private decimal _CFMID;
        /// <summary>
        /// If no other part of this partial class gives these hooks a body, the language drops the
        /// calls to them, so they cost nothing at run time.
        /// </summary>
        partial void CFMIDChanging(decimal value);
        partial void CFMIDChanged();
    
        /// <summary>
        /// Required in the model (IsNullable=false) and declared as a plain decimal, so it can
        /// never be null here. Unlike CFMID, it is not part of the key and its setter has no
        /// equality guard.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal CFMCODE
        {
            get
            {
                return _CFMCODE;
            }
            set
            {
                // Runs even when the value equals the current one, so assigning 12 to a CFMCODE of
                // 12 still fires both hooks and both reports.
                CFMCODEChanging(value);
                ReportPropertyChanging("CFMCODE");
                _CFMCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFMCODE");
                CFMCODEChanged();
            }
        }
        /// <summary>
        /// Stays 0 on an instance made with new instead of CreateVELVAZO until a value is assigned.
        /// </summary>
        private decimal _CFMCODE;
        partial void CFMCODEChanging(decimal value);
        partial void CFMCODEChanged();
    
        /// <summary>
        /// MAINCODE and TAXCODE are the only columns based on long. Any assigned value must fit a
        /// 64-bit integer, and null means no value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> MAINCODE
        {
            get
            {
                return _MAINCODE;
            }
            set
            {
                MAINCODEChanging(value);
                ReportPropertyChanging("MAINCODE");
                // Null passes through SetValidValue unchanged, so the column is cleared by
                // assigning null.
                _MAINCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAINCODE");
                MAINCODEChanged();
            }
        }
        private Nullable<long> _MAINCODE;
        partial void MAINCODEChanging(Nullable<long> value);
        partial void MAINCODEChanged();
    
        /// <summary>
        /// HasValue tells a stored number from an empty column. Reading .Value on an empty TAXCODE
        /// throws InvalidOperationException.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> TAXCODE
        {
            get
            {
                return _TAXCODE;
            }
            set
            {
                TAXCODEChanging(value);
                ReportPropertyChanging("TAXCODE");
                _TAXCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TAXCODE");
                TAXCODEChanged();
            }
        }
        private Nullable<long> _TAXCODE;
        partial void TAXCODEChanging(Nullable<long> value);
        partial void TAXCODEChanged();
    
        /// <summary>
        /// Declared as a nullable decimal rather than an integer type, so fractional values such as
        /// 12.5 are accepted. No range check is made in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OKPO
        {
            get
            {
                return _OKPO;
            }
            set
            {
                OKPOChanging(value);
                ReportPropertyChanging("OKPO");
                _OKPO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OKPO");
                OKPOChanged();
            }
        }
        private Nullable<decimal> _OKPO;
        partial void OKPOChanging(Nullable<decimal> value);
        partial void OKPOChanged();
    
        /// <summary>
        /// The first of the string columns. Every string setter passes true as SetValidValue's
        /// second argument, which lets null through instead of raising a constraint error.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OKED
        {
            get
            {
                return _OKED;
            }
            set
            {
                OKEDChanging(value);
                ReportPropertyChanging("OKED");
                // Empty and whitespace strings are stored exactly as given. Nothing here trims
                // text or checks its length against the column.
                _OKED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OKED");
                OKEDChanged();
            }
        }
        private string _OKED;
        partial void OKEDChanging(string value);
        partial void OKEDChanged();
    
        /// <summary>
        /// FULLNAME and SHORTNAME are independent fields. Setting one never updates the other, so a
        /// caller that wants them to agree has to assign both.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FULLNAME
        {
            get
            {
                return _FULLNAME;
            }
            set
            {
                FULLNAMEChanging(value);
                ReportPropertyChanging("FULLNAME");
                _FULLNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FULLNAME");
                FULLNAMEChanged();
            }
        }
        private string _FULLNAME;
        partial void FULLNAMEChanging(string value);
        partial void FULLNAMEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SHORTNAME
        {
            get
            {
                return _SHORTNAME;
            }
            set
            {
                SHORTNAMEChanging(value);
                ReportPropertyChanging("SHORTNAME");
                _SHORTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHORTNAME");
                SHORTNAMEChanged();
            }
        }
        private string _SHORTNAME;
        partial void SHORTNAMEChanging(string value);
        partial void SHORTNAMEChanged();
    
        /// <summary>
        /// Stores the DateTime exactly as given, including its Kind; the setter does no conversion
        /// between local and UTC time.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> REGISTR_DATE
        {
            get
            {
                return _REGISTR_DATE;
            }
            set
            {
                REGISTR_DATEChanging(value);
                ReportPropertyChanging("REGISTR_DATE");
                _REGISTR_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REGISTR_DATE");
                REGISTR_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _REGISTR_DATE;
        partial void REGISTR_DATEChanging(Nullable<global::System.DateTime> value);
        partial void REGISTR_DATEChanged();
    
        /// <summary>
        /// Both reporting calls repeat the property's exact spelling, REGGISTR_NUMBER. Renaming the
        /// property means changing both strings as well.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REGGISTR_NUMBER
        {
            get
            {
                return _REGGISTR_NUMBER;
            }
            set
            {
                REGGISTR_NUMBERChanging(value);
                ReportPropertyChanging("REGGISTR_NUMBER");
                _REGGISTR_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REGGISTR_NUMBER");
                REGGISTR_NUMBERChanged();
            }
        }
        private string _REGGISTR_NUMBER;
        partial void REGGISTR_NUMBERChanging(string value);
        partial void REGGISTR_NUMBERChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REGISTR_WHO
        {
            get
            {
                return _REGISTR_WHO;
            }
            set
            {
                // A Changing hook that throws here leaves the previous REGISTR_WHO in place and
                // skips both reports, because nothing below it runs.
                REGISTR_WHOChanging(value);
                ReportPropertyChanging("REGISTR_WHO");
                _REGISTR_WHO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REGISTR_WHO");
                REGISTR_WHOChanged();
            }
        }
        private string _REGISTR_WHO;
        partial void REGISTR_WHOChanging(string value);
        partial void REGISTR_WHOChanged();
    
        /// <summary>
        /// REG_KATO and REG_POSTINDEX are the only REG_ text columns without a matching numeric
        /// _CODE column in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_KATO
        {
            get
            {
                return _REG_KATO;
            }
            set
            {
                REG_KATOChanging(value);
                ReportPropertyChanging("REG_KATO");
                _REG_KATO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_KATO");
                REG_KATOChanged();
            }
        }
        private string _REG_KATO;
        partial void REG_KATOChanging(string value);
        partial void REG_KATOChanged();
    
        /// <summary>
        /// The REG_STREET text and the REG_STREET_CODE number are separate fields that nothing in
        /// this class links, so updating one leaves the other unchanged. REG_AREA, REG_DISTRICT,
        /// REG_CITY, REG_HOUSE and REG_OFFICE behave the same way with their _CODE columns.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_STREET
        {
            get
            {
                return _REG_STREET;
            }
            set
            {
                REG_STREETChanging(value);
                ReportPropertyChanging("REG_STREET");
                _REG_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_STREET");
                REG_STREETChanged();
            }
        }
        private string _REG_STREET;
        partial void REG_STREETChanging(string value);
        partial void REG_STREETChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_HOUSE
        {
            get
            {
                return _REG_HOUSE;
            }
            set
            {
                REG_HOUSEChanging(value);
                ReportPropertyChanging("REG_HOUSE");
                _REG_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_HOUSE");
                REG_HOUSEChanged();
            }
        }
        private string _REG_HOUSE;
        partial void REG_HOUSEChanging(string value);
        partial void REG_HOUSEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_OFFICE
        {
            get
            {
                return _REG_OFFICE;
            }
            set
            {
                REG_OFFICEChanging(value);
                ReportPropertyChanging("REG_OFFICE");
                _REG_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_OFFICE");
                REG_OFFICEChanged();
            }
        }
        private string _REG_OFFICE;
        partial void REG_OFFICEChanging(string value);
        partial void REG_OFFICEChanged();
    
        /// <summary>
        /// Kept as a string, so a value such as "010000" keeps its leading zero.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_POSTINDEX
        {
            get
            {
                return _REG_POSTINDEX;
            }
            set
            {
                REG_POSTINDEXChanging(value);
                ReportPropertyChanging("REG_POSTINDEX");
                _REG_POSTINDEX = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_POSTINDEX");
                REG_POSTINDEXChanged();
            }
        }
        private string _REG_POSTINDEX;
        partial void REG_POSTINDEXChanging(string value);
        partial void REG_POSTINDEXChanged();
    
        /// <summary>
        /// Accepts any decimal or null. The class defines no enumeration or allowed set of values
        /// for this status.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> KFMSTATUS
        {
            get
            {
                return _KFMSTATUS;
            }
            set
            {
                KFMSTATUSChanging(value);
                ReportPropertyChanging("KFMSTATUS");
                _KFMSTATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KFMSTATUS");
                KFMSTATUSChanged();
            }
        }
        private Nullable<decimal> _KFMSTATUS;
        partial void KFMSTATUSChanging(Nullable<decimal> value);
        partial void KFMSTATUSChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_AREA
        {
            get
            {
                return _REG_AREA;
            }
            set
            {
                REG_AREAChanging(value);
                ReportPropertyChanging("REG_AREA");
                _REG_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_AREA");
                REG_AREAChanged();
            }
        }
        private string _REG_AREA;
        partial void REG_AREAChanging(string value);
        partial void REG_AREAChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_DISTRICT
        {
            get
            {
                return _REG_DISTRICT;
            }
            set
            {
                REG_DISTRICTChanging(value);
                ReportPropertyChanging("REG_DISTRICT");
                _REG_DISTRICT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_DISTRICT");
                REG_DISTRICTChanged();
            }
        }
        private string _REG_DISTRICT;
        partial void REG_DISTRICTChanging(string value);
        partial void REG_DISTRICTChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REG_CITY
        {
            get
            {
                return _REG_CITY;
            }
            set
            {
                REG_CITYChanging(value);
                ReportPropertyChanging("REG_CITY");
                _REG_CITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_CITY");
                REG_CITYChanged();
            }
        }
        private string _REG_CITY;
        partial void REG_CITYChanging(string value);
        partial void REG_CITYChanged();
    
        /// <summary>
        /// Unlike the numeric _CODE columns, this is text. In memory, "01" and "1" are different
        /// values, although a decimal column would treat them as equal.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string BANKCODE
        {
            get
            {
                return _BANKCODE;
            }
            set
            {
                BANKCODEChanging(value);
                ReportPropertyChanging("BANKCODE");
                _BANKCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BANKCODE");
                BANKCODEChanged();
            }
        }
        private string _BANKCODE;
        partial void BANKCODEChanging(string value);
        partial void BANKCODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FASTI_NAME
        {
            get
            {
                return _FASTI_NAME;
            }
            set
            {
                FASTI_NAMEChanging(value);
                ReportPropertyChanging("FASTI_NAME");
                // EntityObject raises PropertyChanged from ReportPropertyChanged, so code bound to
                // FASTI_NAME sees the new text only after this assignment.
                _FASTI_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FASTI_NAME");
                FASTI_NAMEChanged();
            }
        }
        private string _FASTI_NAME;
        partial void FASTI_NAMEChanging(string value);
        partial void FASTI_NAMEChanged();
    
        /// <summary>
        /// The code columns are nullable decimals, so a code of 0 and no code at all (null) are
        /// distinct states.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> REG_AREA_CODE
        {
            get
            {
                return _REG_AREA_CODE;
            }
            set
            {
                REG_AREA_CODEChanging(value);
                ReportPropertyChanging("REG_AREA_CODE");
                _REG_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_AREA_CODE");
                REG_AREA_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_AREA_CODE;
        partial void REG_AREA_CODEChanging(Nullable<decimal> value);
        partial void REG_AREA_CODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> REG_DISTRICT_CODE
        {
            get
            {
                return _REG_DISTRICT_CODE;
            }
            set
            {
                REG_DISTRICT_CODEChanging(value);
                ReportPropertyChanging("REG_DISTRICT_CODE");
                _REG_DISTRICT_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_DISTRICT_CODE");
                REG_DISTRICT_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_DISTRICT_CODE;
        partial void REG_DISTRICT_CODEChanging(Nullable<decimal> value);
        partial void REG_DISTRICT_CODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> REG_CITY_CODE
        {
            get
            {
                return _REG_CITY_CODE;
            }
            set
            {
                REG_CITY_CODEChanging(value);
                ReportPropertyChanging("REG_CITY_CODE");
                _REG_CITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_CITY_CODE");
                REG_CITY_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_CITY_CODE;
        partial void REG_CITY_CODEChanging(Nullable<decimal> value);
        partial void REG_CITY_CODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> REG_STREET_CODE
        {
            get
            {
                return _REG_STREET_CODE;
            }
            set
            {
                REG_STREET_CODEChanging(value);
                ReportPropertyChanging("REG_STREET_CODE");
                _REG_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_STREET_CODE");
                REG_STREET_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_STREET_CODE;
        partial void REG_STREET_CODEChanging(Nullable<decimal> value);
        partial void REG_STREET_CODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> REG_HOUSE_CODE
        {
            get
            {
                return _REG_HOUSE_CODE;
            }
            set
            {
                REG_HOUSE_CODEChanging(value);
                ReportPropertyChanging("REG_HOUSE_CODE");
                _REG_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_HOUSE_CODE");
                REG_HOUSE_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_HOUSE_CODE;
        partial void REG_HOUSE_CODEChanging(Nullable<decimal> value);
        partial void REG_HOUSE_CODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> REG_OFFICE_CODE
        {
            get
            {
                return _REG_OFFICE_CODE;
            }
            set
            {
                REG_OFFICE_CODEChanging(value);
                ReportPropertyChanging("REG_OFFICE_CODE");
                _REG_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_OFFICE_CODE");
                REG_OFFICE_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_OFFICE_CODE;
        partial void REG_OFFICE_CODEChanging(Nullable<decimal> value);
        partial void REG_OFFICE_CODEChanged();
    
        /// <summary>
        /// Starts as null on every new object, and neither the factory nor any setter here fills
        /// it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> PASSPORT_STATUS
        {
            get
            {
                return _PASSPORT_STATUS;
            }
            set
            {
                PASSPORT_STATUSChanging(value);
                ReportPropertyChanging("PASSPORT_STATUS");
                _PASSPORT_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PASSPORT_STATUS");
                PASSPORT_STATUSChanged();
            }
        }
        private Nullable<decimal> _PASSPORT_STATUS;
        partial void PASSPORT_STATUSChanging(Nullable<decimal> value);
        partial void PASSPORT_STATUSChanged();
    
        /// <summary>
        /// Nothing in this class ties CFMTYPE to which of the name columns are filled. FULLNAME and
        /// the three personal-name columns can all be set at the same time.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> CFMTYPE
        {
            get
            {
                return _CFMTYPE;
            }
            set
            {
                CFMTYPEChanging(value);
                ReportPropertyChanging("CFMTYPE");
                _CFMTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFMTYPE");
                CFMTYPEChanged();
            }
        }
        private Nullable<decimal> _CFMTYPE;
        partial void CFMTYPEChanging(Nullable<decimal> value);
        partial void CFMTYPEChanged();
    
        /// <summary>
        /// A plain nullable decimal, not a key (EntityKeyProperty=false), so changing it never
        /// changes which row the entity matches.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> ORGCODE
        {
            get
            {
                return _ORGCODE;
            }
            set
            {
                ORGCODEChanging(value);
                ReportPropertyChanging("ORGCODE");
                _ORGCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORGCODE");
                ORGCODEChanged();
            }
        }
        private Nullable<decimal> _ORGCODE;
        partial void ORGCODEChanging(Nullable<decimal> value);
        partial void ORGCODEChanged();
    
        /// <summary>
        /// SECONDNAME, FIRSTNAME and MIDDLENAME are stored separately, and no combined name is
        /// computed from them here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SECONDNAME
        {
            get
            {
                return _SECONDNAME;
            }
            set
            {
                SECONDNAMEChanging(value);
                ReportPropertyChanging("SECONDNAME");
                _SECONDNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SECONDNAME");
                SECONDNAMEChanged();
            }
        }
        private string _SECONDNAME;
        partial void SECONDNAMEChanging(string value);
        partial void SECONDNAMEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FIRSTNAME
        {
            get
            {
                return _FIRSTNAME;
            }
            set
            {
                FIRSTNAMEChanging(value);
                ReportPropertyChanging("FIRSTNAME");
                _FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRSTNAME");
                FIRSTNAMEChanged();
            }
        }
        private string _FIRSTNAME;
        partial void FIRSTNAMEChanging(string value);
        partial void FIRSTNAMEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MIDDLENAME
        {
            get
            {
                return _MIDDLENAME;
            }
            set
            {
                MIDDLENAMEChanging(value);
                ReportPropertyChanging("MIDDLENAME");
                _MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MIDDLENAME");
                MIDDLENAMEChanged();
            }
        }
        private string _MIDDLENAME;
        partial void MIDDLENAMEChanging(string value);
        partial void MIDDLENAMEChanged();
    
        /// <summary>
        /// The class does not require its five AC_DOC_ columns to be set together, so any subset of
        /// them can be null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> AC_DOC_TYPECODE
        {
            get
            {
                return _AC_DOC_TYPECODE;
            }
            set
            {
                AC_DOC_TYPECODEChanging(value);
                ReportPropertyChanging("AC_DOC_TYPECODE");
                _AC_DOC_TYPECODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AC_DOC_TYPECODE");
                AC_DOC_TYPECODEChanged();
            }
        }
        private Nullable<decimal> _AC_DOC_TYPECODE;
        partial void AC_DOC_TYPECODEChanging(Nullable<decimal> value);
        partial void AC_DOC_TYPECODEChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AC_DOC_NUMBER
        {
            get
            {
                return _AC_DOC_NUMBER;
            }
            set
            {
                AC_DOC_NUMBERChanging(value);
                ReportPropertyChanging("AC_DOC_NUMBER");
                // The document number is kept as text, so letters and leading zeros are stored
                // unchanged.
                _AC_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AC_DOC_NUMBER");
                AC_DOC_NUMBERChanged();
            }
        }
        private string _AC_DOC_NUMBER;
        partial void AC_DOC_NUMBERChanging(string value);
        partial void AC_DOC_NUMBERChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AC_DOC_SERIES
        {
            get
            {
                return _AC_DOC_SERIES;
            }
            set
            {
                AC_DOC_SERIESChanging(value);
                ReportPropertyChanging("AC_DOC_SERIES");
                _AC_DOC_SERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AC_DOC_SERIES");
                AC_DOC_SERIESChanged();
            }
        }
        private string _AC_DOC_SERIES;
        partial void AC_DOC_SERIESChanging(string value);
        partial void AC_DOC_SERIESChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AC_DOC_WHOM
        {
            get
            {
                return _AC_DOC_WHOM;
            }
            set
            {
                AC_DOC_WHOMChanging(value);
                ReportPropertyChanging("AC_DOC_WHOM");
                _AC_DOC_WHOM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AC_DOC_WHOM");
                AC_DOC_WHOMChanged();
            }
        }
        private string _AC_DOC_WHOM;
        partial void AC_DOC_WHOMChanging(string value);
        partial void AC_DOC_WHOMChanged();
    
        /// <summary>
        /// REGISTR_DATE, AC_DOC_DATE and REGDATE are the only date columns, and all three are
        /// nullable. DateTime.MinValue is stored as given rather than treated as empty.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> AC_DOC_DATE
        {
            get
            {
                return _AC_DOC_DATE;
            }
            set
            {
                AC_DOC_DATEChanging(value);
                ReportPropertyChanging("AC_DOC_DATE");
                _AC_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AC_DOC_DATE");
                AC_DOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _AC_DOC_DATE;
        partial void AC_DOC_DATEChanging(Nullable<global::System.DateTime> value);
        partial void AC_DOC_DATEChanged();
    
        /// <summary>
        /// Despite the ID suffix, this is not a key: EntityKeyProperty=false, it is nullable, and
        /// no navigation property in this class uses it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                MESS_OFM_IDChanging(value);
                ReportPropertyChanging("MESS_OFM_ID");
                _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_OFM_ID");
                MESS_OFM_IDChanged();
            }
        }
        private Nullable<decimal> _MESS_OFM_ID;
        partial void MESS_OFM_IDChanging(Nullable<decimal> value);
        partial void MESS_OFM_IDChanged();
    
        /// <summary>
        /// A nullable decimal rather than a bool, so the setter accepts 0, 1, 2 or null alike.
        /// Callers that read it as a flag decide for themselves how null and other numbers count.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> ISENABLE
        {
            get
            {
                return _ISENABLE;
            }
            set
            {
                ISENABLEChanging(value);
                ReportPropertyChanging("ISENABLE");
                _ISENABLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISENABLE");
                ISENABLEChanged();
            }
        }
        private Nullable<decimal> _ISENABLE;
        partial void ISENABLEChanging(Nullable<decimal> value);
        partial void ISENABLEChanged();
    
        /// <summary>
        /// Separate from REGISTR_DATE. The two dates are set independently, and neither is filled
        /// automatically when an instance is created.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> REGDATE
        {
            get
            {
                return _REGDATE;
            }
            set
            {
                REGDATEChanging(value);
                ReportPropertyChanging("REGDATE");
                _REGDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REGDATE");
                REGDATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _REGDATE;
        partial void REGDATEChanging(Nullable<global::System.DateTime> value);
        partial void REGDATEChanged();
    
        /// <summary>
        /// Nothing in this class links this text to ISENABLE, so clearing one does not clear the
        /// other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REASON_BLOCK
        {
            get
            {
                return _REASON_BLOCK;
            }
            set
            {
                REASON_BLOCKChanging(value);
                ReportPropertyChanging("REASON_BLOCK");
                _REASON_BLOCK = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REASON_BLOCK");
                REASON_BLOCKChanged();
            }
        }
        private string _REASON_BLOCK;
        partial void REASON_BLOCKChanging(string value);
        partial void REASON_BLOCKChanged();
    
        /// <summary>
        /// The last mapped column. Like MESS_OFM_ID, it carries an ID suffix but has
        /// EntityKeyProperty=false, so changing it never changes the entity's identity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> SOURCETYPEID
        {
            get
            {
                return _SOURCETYPEID;
            }
            set
            {
                SOURCETYPEIDChanging(value);
                ReportPropertyChanging("SOURCETYPEID");
                // While the entity is tracked, ReportPropertyChanged marks this property as
                // modified, so the new value is included in the update that SaveChanges sends.
                _SOURCETYPEID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SOURCETYPEID");
                SOURCETYPEIDChanged();
            }
        }
        private Nullable<decimal> _SOURCETYPEID;
        partial void SOURCETYPEIDChanging(Nullable<decimal> value);
        partial void SOURCETYPEIDChanged();
    }
}
