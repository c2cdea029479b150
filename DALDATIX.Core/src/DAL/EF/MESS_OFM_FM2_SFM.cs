/*
 * Defines the MESS_OFM_FM2_SFM entity of the Model1 conceptual model as an Entity Framework
 * EntityObject with a single required decimal key and a long list of optional decimal, string and
 * DateTime columns. Each setter passes the new value through StructuralObject.SetValidValue
 * between ReportPropertyChanging and ReportPropertyChanged, so the ObjectContext's change tracker
 * sees every edit and can write it on SaveChanges. Only the key setter compares old and new
 * values; every other setter reports a change on each assignment, even of an equal value. The
 * factory fills only the key and leaves all other columns null. No navigation property is
 * declared, so related rows must be found through the key value.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model1", Name="MESS_OFM_FM2_SFM")]
    public class MESS_OFM_FM2_SFM : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_FM2_SFM object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_FM2_SFM CreateMESS_OFM_FM2_SFM(global::System.Decimal mESS_OFM_ID)
        {
            // Every non-key column is nullable, so the key is the only value the factory needs to
            // produce an entity that can be saved.
            MESS_OFM_FM2_SFM mESS_OFM_FM2_SFM = new MESS_OFM_FM2_SFM();
            mESS_OFM_FM2_SFM.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_FM2_SFM;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// MESS_OFM_ID is the only key member and the only non-nullable column in this type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                // The equality check keeps an assignment of the same key (for example 12 over
                // 12.0) from raising change notifications; EF rejects a real key change on an
                // entity the context already tracks.
                if (_MESS_OFM_ID != value)
                {
                    ReportPropertyChanging("MESS_OFM_ID");
                    // The decimal overload of SetValidValue returns the value as given; the call
                    // keeps the same pattern as the other setters.
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;

    
        /// <summary>
        /// Nullable decimal columns such as this one accept null, which leaves the database column
        /// empty on save.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> SFM_CODE
        {
            get
            {
                return _SFM_CODE;
            }
            set
            {
                // Unlike the key, this setter has no equality check, so assigning the current
                // value still raises both notifications.
                ReportPropertyChanging("SFM_CODE");
                _SFM_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SFM_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _SFM_CODE;

    
        /// <summary>
        /// The _AT columns are plain nullable decimals; nothing in this type links them to their
        /// unsuffixed counterparts, so keeping the pairs consistent is left to the callers.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> SFM_CODE_AT
        {
            get
            {
                return _SFM_CODE_AT;
            }
            set
            {
                ReportPropertyChanging("SFM_CODE_AT");
                _SFM_CODE_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SFM_CODE_AT");
            }
        }
        private global::System.Nullable<global::System.Decimal> _SFM_CODE_AT;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> SFM_OPFCODE
        {
            get
            {
                return _SFM_OPFCODE;
            }
            set
            {
                // ReportPropertyChanging must come before the field write and
                // ReportPropertyChanged after it, so the tracker can capture the old value first.
                ReportPropertyChanging("SFM_OPFCODE");
                _SFM_OPFCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SFM_OPFCODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _SFM_OPFCODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> SFM_OPFCODE_AT
        {
            get
            {
                return _SFM_OPFCODE_AT;
            }
            set
            {
                ReportPropertyChanging("SFM_OPFCODE_AT");
                _SFM_OPFCODE_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SFM_OPFCODE_AT");
            }
        }
        private global::System.Nullable<global::System.Decimal> _SFM_OPFCODE_AT;

    
        /// <summary>
        /// String columns use the SetValidValue overload with true, which lets null through;
        /// passing false would make null assignments throw a ConstraintException.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SFM_NAME
        {
            get
            {
                return _SFM_NAME;
            }
            set
            {
                ReportPropertyChanging("SFM_NAME");
                // No length or format check happens here; a value longer than the database column
                // is only rejected when SaveChanges runs.
                _SFM_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_NAME");
            }
        }
        private global::System.String _SFM_NAME;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SFM_SHORTNAME
        {
            get
            {
                return _SFM_SHORTNAME;
            }
            set
            {
                ReportPropertyChanging("SFM_SHORTNAME");
                _SFM_SHORTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_SHORTNAME");
            }
        }
        private global::System.String _SFM_SHORTNAME;

    
        /// <summary>
        /// SFM_TAXCODE is a string, while SFM_CODE and SFM_OPFCODE are decimals, so code-like
        /// values aren't all stored with one type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SFM_TAXCODE
        {
            get
            {
                return _SFM_TAXCODE;
            }
            set
            {
                ReportPropertyChanging("SFM_TAXCODE");
                _SFM_TAXCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_TAXCODE");
            }
        }
        private global::System.String _SFM_TAXCODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SFM_MAINCODE
        {
            get
            {
                return _SFM_MAINCODE;
            }
            set
            {
                ReportPropertyChanging("SFM_MAINCODE");
                _SFM_MAINCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_MAINCODE");
            }
        }
        private global::System.String _SFM_MAINCODE;

    
        /// <summary>
        /// Each address part is held twice, as a nullable string here and as a nullable decimal in
        /// the matching _CODE property further down; the two are set independently.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_AREA
        {
            get
            {
                return _ADDR_AREA;
            }
            set
            {
                ReportPropertyChanging("ADDR_AREA");
                // An empty string is kept as given rather than converted to null, so empty and
                // missing remain distinct values.
                _ADDR_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_AREA");
            }
        }
        private global::System.String _ADDR_AREA;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_REGION
        {
            get
            {
                return _ADDR_REGION;
            }
            set
            {
                ReportPropertyChanging("ADDR_REGION");
                _ADDR_REGION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_REGION");
            }
        }
        private global::System.String _ADDR_REGION;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_CITY
        {
            get
            {
                return _ADDR_CITY;
            }
            set
            {
                ReportPropertyChanging("ADDR_CITY");
                _ADDR_CITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_CITY");
            }
        }
        private global::System.String _ADDR_CITY;

    
        /// <summary>
        /// Like the other address strings, ADDR_STREET accepts null and reports a change even when
        /// set to its current value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_STREET
        {
            get
            {
                return _ADDR_STREET;
            }
            set
            {
                ReportPropertyChanging("ADDR_STREET");
                _ADDR_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_STREET");
            }
        }
        private global::System.String _ADDR_STREET;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_HOUSE
        {
            get
            {
                return _ADDR_HOUSE;
            }
            set
            {
                ReportPropertyChanging("ADDR_HOUSE");
                _ADDR_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_HOUSE");
            }
        }
        private global::System.String _ADDR_HOUSE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_OFFICE
        {
            get
            {
                return _ADDR_OFFICE;
            }
            set
            {
                ReportPropertyChanging("ADDR_OFFICE");
                _ADDR_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_OFFICE");
            }
        }
        private global::System.String _ADDR_OFFICE;

    
        /// <summary>
        /// ADDR_POSTCODE has no matching _CODE or _AT column in this type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ADDR_POSTCODE
        {
            get
            {
                return _ADDR_POSTCODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_POSTCODE");
                _ADDR_POSTCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_POSTCODE");
            }
        }
        private global::System.String _ADDR_POSTCODE;

    
        /// <summary>
        /// DOC_TYPECODE and DOC_TYPECODE_AT are independent nullable decimals, matching the pattern
        /// of the SFM code pairs above.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> DOC_TYPECODE
        {
            get
            {
                return _DOC_TYPECODE;
            }
            set
            {
                ReportPropertyChanging("DOC_TYPECODE");
                _DOC_TYPECODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DOC_TYPECODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _DOC_TYPECODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> DOC_TYPECODE_AT
        {
            get
            {
                return _DOC_TYPECODE_AT;
            }
            set
            {
                ReportPropertyChanging("DOC_TYPECODE_AT");
                _DOC_TYPECODE_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DOC_TYPECODE_AT");
            }
        }
        private global::System.Nullable<global::System.Decimal> _DOC_TYPECODE_AT;

    
        /// <summary>
        /// The document fields DOC_NUMBER, DOC_SERIES and DOC_ISSUEDBY are free strings with no
        /// validation beyond allowing null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DOC_NUMBER
        {
            get
            {
                return _DOC_NUMBER;
            }
            set
            {
                ReportPropertyChanging("DOC_NUMBER");
                _DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_NUMBER");
            }
        }
        private global::System.String _DOC_NUMBER;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DOC_SERIES
        {
            get
            {
                return _DOC_SERIES;
            }
            set
            {
                ReportPropertyChanging("DOC_SERIES");
                _DOC_SERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_SERIES");
            }
        }
        private global::System.String _DOC_SERIES;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DOC_ISSUEDBY
        {
            get
            {
                return _DOC_ISSUEDBY;
            }
            set
            {
                ReportPropertyChanging("DOC_ISSUEDBY");
                _DOC_ISSUEDBY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_ISSUEDBY");
            }
        }
        private global::System.String _DOC_ISSUEDBY;

    
        /// <summary>
        /// DOC_DATE is a nullable DateTime; SetValidValue passes it through unchanged, including
        /// its Kind, so any time-zone handling depends on the caller and the provider.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> DOC_DATE
        {
            get
            {
                return _DOC_DATE;
            }
            set
            {
                ReportPropertyChanging("DOC_DATE");
                // Assigning null clears the date and still marks the property as changed.
                _DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DOC_DATE");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DOC_DATE;

    
        /// <summary>
        /// The _CODE decimals pair with the string address parts of the same prefix (ADDR_AREA with
        /// ADDR_AREA_CODE, and so on through ADDR_OFFICE), but no setter copies or checks one
        /// against the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_AREA_CODE
        {
            get
            {
                return _ADDR_AREA_CODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_AREA_CODE");
                _ADDR_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_AREA_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_AREA_CODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_REGION_CODE
        {
            get
            {
                return _ADDR_REGION_CODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_REGION_CODE");
                _ADDR_REGION_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_REGION_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_REGION_CODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_CITY_CODE
        {
            get
            {
                return _ADDR_CITY_CODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_CITY_CODE");
                _ADDR_CITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_CITY_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_CITY_CODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_STREET_CODE
        {
            get
            {
                return _ADDR_STREET_CODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_STREET_CODE");
                _ADDR_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_STREET_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_STREET_CODE;

    
        /// <summary>
        /// Like the other _CODE columns, this value is only stored and reported, with no lookup
        /// against any reference data here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_HOUSE_CODE
        {
            get
            {
                return _ADDR_HOUSE_CODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_HOUSE_CODE");
                _ADDR_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_HOUSE_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_HOUSE_CODE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_OFFICE_CODE
        {
            get
            {
                return _ADDR_OFFICE_CODE;
            }
            set
            {
                ReportPropertyChanging("ADDR_OFFICE_CODE");
                _ADDR_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_OFFICE_CODE");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_OFFICE_CODE;

    
        /// <summary>
        /// The HEAD_ name fields and the plain FIRSTNAME, MIDDLENAME and LASTNAME fields are
        /// separate sets of nullable strings; setting one set never touches the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String HEAD_FIRSTNAME
        {
            get
            {
                return _HEAD_FIRSTNAME;
            }
            set
            {
                ReportPropertyChanging("HEAD_FIRSTNAME");
                _HEAD_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HEAD_FIRSTNAME");
            }
        }
        private global::System.String _HEAD_FIRSTNAME;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String HEAD_MIDDLENAME
        {
            get
            {
                return _HEAD_MIDDLENAME;
            }
            set
            {
                ReportPropertyChanging("HEAD_MIDDLENAME");
                _HEAD_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HEAD_MIDDLENAME");
            }
        }
        private global::System.String _HEAD_MIDDLENAME;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String HEAD_LASTNAME
        {
            get
            {
                return _HEAD_LASTNAME;
            }
            set
            {
                ReportPropertyChanging("HEAD_LASTNAME");
                _HEAD_LASTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HEAD_LASTNAME");
            }
        }
        private global::System.String _HEAD_LASTNAME;

    
        /// <summary>
        /// FIRSTNAME follows the same nullable-string pattern as the HEAD_ fields and has no link
        /// to them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        /// The three _AT address columns cover only AREA, REGION and CITY, while the _CODE set also
        /// covers STREET, HOUSE and OFFICE.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_AREA_AT
        {
            get
            {
                return _ADDR_AREA_AT;
            }
            set
            {
                ReportPropertyChanging("ADDR_AREA_AT");
                _ADDR_AREA_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_AREA_AT");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_AREA_AT;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_REGION_AT
        {
            get
            {
                return _ADDR_REGION_AT;
            }
            set
            {
                ReportPropertyChanging("ADDR_REGION_AT");
                _ADDR_REGION_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_REGION_AT");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_REGION_AT;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ADDR_CITY_AT
        {
            get
            {
                return _ADDR_CITY_AT;
            }
            set
            {
                ReportPropertyChanging("ADDR_CITY_AT");
                // Like every other setter here, this one runs SetValidValue between the two
                // notifications and always reports a change.
                _ADDR_CITY_AT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_CITY_AT");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ADDR_CITY_AT;

        #endregion
    }
}
