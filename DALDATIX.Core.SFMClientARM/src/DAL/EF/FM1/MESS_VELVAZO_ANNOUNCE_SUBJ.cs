/*
 * Holds one MESS_VELVAZO_ANNOUNCE_SUBJ row of the Model1 conceptual model as an Entity Framework
 * EntityObject. It carries a decimal key, nullable text, numeric and date columns, and a reference
 * to a parent MESS_VELVAZO. Every scalar setter runs the same five steps in order: the partial
 * Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and the partial
 * Changed hook, so the change tracker and PropertyChanged listeners see each write. Only the key
 * setter first compares values and does nothing on an equal one. The parent link lives in the
 * RelationshipManager, and both navigation members reach it through the same relationship and role
 * strings.
 */
namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
    #region Именованные структуры

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_ANNOUNCE_SUBJ")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MESS_VELVAZO_ANNOUNCE_SUBJ : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Sets only the key. Every other property stays null, and the MESS_VELVAZO navigation is left
        /// unset, so the parent link must be assigned before saving.
        /// </summary>
        public static MESS_VELVAZO_ANNOUNCE_SUBJ CreateMESS_VELVAZO_ANNOUNCE_SUBJ(global::System.Decimal mESS_VELVAZO_ID)
        {
            // The entity is built with new and is not attached to any context yet, so the key
            // setter below runs without the restriction on changing the key of an attached entity.
            MESS_VELVAZO_ANNOUNCE_SUBJ mESS_VELVAZO_ANNOUNCE_SUBJ = new MESS_VELVAZO_ANNOUNCE_SUBJ();
            // The key setter ignores equal values and the field starts at 0. So passing 42 stores
            // 42 and raises one change notification, while passing 0 leaves the field at 0 with no
            // notification and no hook call at all.
            mESS_VELVAZO_ANNOUNCE_SUBJ.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            // The instance is returned detached; nothing here adds it to a context.
            return mESS_VELVAZO_ANNOUNCE_SUBJ;
        }
        #region Простые свойства
    
        /// <summary>
        /// The entity key is shared with the parent message, and both navigation properties link
        /// back through the same MESS_VELVAZO_ID value. Once the entity is attached to a context,
        /// Entity Framework rejects a change to a key property, so set this only before Attach or
        /// AddObject.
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
                // An equal value skips the whole block, so no change is reported and neither hook
                // runs. Decimal equality ignores scale: with 1.0 stored, assigning 1.00 compares
                // equal, and the stored value keeps its single decimal digit.
                if (_MESS_VELVAZO_ID != value)
                {
                    // The Changing hook sees the new value before anything is stored. An
                    // implementation in another part of this partial class can throw here to stop
                    // the write, and then the field and the tracker are left untouched.
                    OnMESS_VELVAZO_IDChanging(value);
                    // ReportPropertyChanging must come before the field write and
                    // ReportPropertyChanged after it, so the tracker is told both before and after
                    // the value changes. Context change tracking relies on this bracket around the
                    // assignment.
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    // For a non-nullable decimal, SetValidValue returns its argument unchanged.
                    // The call keeps this setter in the same shape as the others.
                    _MESS_VELVAZO_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged also raises PropertyChanged for MESS_VELVAZO_ID, so
                    // bound listeners see the new key.
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    // The Changed hook runs last, after the tracker has been told, so it sees the
                    // stored value.
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0m until the factory or a setter stores a key, so a default-constructed entity
        /// carries key 0.
        /// </summary>
        private global::System.Decimal _MESS_VELVAZO_ID;
        /// <summary>
        /// These are partial method declarations. With no implementation elsewhere in the partial
        /// class, calls to them have no effect and their arguments are not evaluated.
        /// </summary>
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
    
        /// <summary>
        /// Unlike the key, this setter has no equality check, so assigning the value it already
        /// holds still reports a change and runs both hooks. IsNullable=true matches the
        /// Nullable&lt;decimal&gt; type, and null is a distinct state from 0.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_CODE
        {
            get
            {
                return _VELVAZO_CODE;
            }
            set
            {
                // The hook gets the incoming value while the field still holds the old one, so an
                // implementation can compare the two.
                OnVELVAZO_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_CODE");
                // SetValidValue for Nullable<decimal> returns the value as given, null included.
                _VELVAZO_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_CODE");
                // The Changed hook fires even when the new value equals the old one, since nothing
                // above compares them.
                OnVELVAZO_CODEChanged();
            }
        }
        /// <summary>
        /// The backing field starts as null, so a new entity reports no code until one is set.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _VELVAZO_CODE;
        partial void OnVELVAZO_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_NAME
        {
            get
            {
                return _VELVAZO_NAME;
            }
            set
            {
                OnVELVAZO_NAMEChanging(value);
                ReportPropertyChanging("VELVAZO_NAME");
                // The true argument lets null through. With false, SetValidValue throws a
                // ConstraintException on null, so this argument has to stay in step with
                // IsNullable=true in the attribute above.
                _VELVAZO_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_NAME");
                OnVELVAZO_NAMEChanged();
            }
        }
        /// <summary>
        /// Null by default, and SetValidValue lets null back in, so code reading these string
        /// properties has to allow for null.
        /// </summary>
        private global::System.String _VELVAZO_NAME;
        partial void OnVELVAZO_NAMEChanging(global::System.String value);
        partial void OnVELVAZO_NAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_TAXCODE
        {
            get
            {
                return _VELVAZO_TAXCODE;
            }
            set
            {
                OnVELVAZO_TAXCODEChanging(value);
                ReportPropertyChanging("VELVAZO_TAXCODE");
                // Same null rule as VELVAZO_NAME. The value is stored as given, and the setter does
                // not trim or validate its format.
                _VELVAZO_TAXCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_TAXCODE");
                OnVELVAZO_TAXCODEChanged();
            }
        }
        private global::System.String _VELVAZO_TAXCODE;
        partial void OnVELVAZO_TAXCODEChanging(global::System.String value);
        partial void OnVELVAZO_TAXCODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_MAINCODE
        {
            get
            {
                return _VELVAZO_MAINCODE;
            }
            set
            {
                // The Changing hook gets the raw string, including empty or whitespace-only text,
                // since nothing here normalizes it.
                OnVELVAZO_MAINCODEChanging(value);
                ReportPropertyChanging("VELVAZO_MAINCODE");
                _VELVAZO_MAINCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_MAINCODE");
                OnVELVAZO_MAINCODEChanged();
            }
        }
        private global::System.String _VELVAZO_MAINCODE;
        partial void OnVELVAZO_MAINCODEChanging(global::System.String value);
        partial void OnVELVAZO_MAINCODEChanged();
    
        /// <summary>
        /// The seven VELVAZO_SEAT_* text properties from here to VELVAZO_SEAT_POSTCODE share one
        /// pattern. Each is a nullable string stored as given, with no cross-check against the
        /// others or against the numeric *_CODE columns.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_AREA
        {
            get
            {
                return _VELVAZO_SEAT_AREA;
            }
            set
            {
                OnVELVAZO_SEAT_AREAChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_AREA");
                _VELVAZO_SEAT_AREA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_AREA");
                OnVELVAZO_SEAT_AREAChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_AREA;
        partial void OnVELVAZO_SEAT_AREAChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_AREAChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_REGION
        {
            get
            {
                return _VELVAZO_SEAT_REGION;
            }
            set
            {
                OnVELVAZO_SEAT_REGIONChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_REGION");
                _VELVAZO_SEAT_REGION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_REGION");
                OnVELVAZO_SEAT_REGIONChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_REGION;
        partial void OnVELVAZO_SEAT_REGIONChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_REGIONChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_SITY
        {
            get
            {
                return _VELVAZO_SEAT_SITY;
            }
            set
            {
                OnVELVAZO_SEAT_SITYChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_SITY");
                // The property name is passed as a string to both Report calls and must match the
                // property exactly. A renamed property with a stale string fails at run time once
                // the setter is called on a tracked entity.
                _VELVAZO_SEAT_SITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_SITY");
                OnVELVAZO_SEAT_SITYChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_SITY;
        partial void OnVELVAZO_SEAT_SITYChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_SITYChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_STREET
        {
            get
            {
                return _VELVAZO_SEAT_STREET;
            }
            set
            {
                // Street, house and office are independent strings, so setting the street does not
                // reset the house or office values.
                OnVELVAZO_SEAT_STREETChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_STREET");
                _VELVAZO_SEAT_STREET = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_STREET");
                OnVELVAZO_SEAT_STREETChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_STREET;
        partial void OnVELVAZO_SEAT_STREETChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_STREETChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_HOUSE
        {
            get
            {
                return _VELVAZO_SEAT_HOUSE;
            }
            set
            {
                OnVELVAZO_SEAT_HOUSEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_HOUSE");
                _VELVAZO_SEAT_HOUSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_HOUSE");
                OnVELVAZO_SEAT_HOUSEChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_HOUSE;
        partial void OnVELVAZO_SEAT_HOUSEChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_HOUSEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_OFFICE
        {
            get
            {
                return _VELVAZO_SEAT_OFFICE;
            }
            set
            {
                OnVELVAZO_SEAT_OFFICEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_OFFICE");
                _VELVAZO_SEAT_OFFICE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_OFFICE");
                OnVELVAZO_SEAT_OFFICEChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_OFFICE;
        partial void OnVELVAZO_SEAT_OFFICEChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_OFFICEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_SEAT_POSTCODE
        {
            get
            {
                return _VELVAZO_SEAT_POSTCODE;
            }
            set
            {
                OnVELVAZO_SEAT_POSTCODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_POSTCODE");
                // A postcode is kept as text, so leading zeros and any letters survive as entered.
                _VELVAZO_SEAT_POSTCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_SEAT_POSTCODE");
                OnVELVAZO_SEAT_POSTCODEChanged();
            }
        }
        private global::System.String _VELVAZO_SEAT_POSTCODE;
        partial void OnVELVAZO_SEAT_POSTCODEChanging(global::System.String value);
        partial void OnVELVAZO_SEAT_POSTCODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_ISAC
        {
            get
            {
                return _VELVAZO_ISAC;
            }
            set
            {
                // The hook names and the strings passed to the Report calls both follow the
                // property name. A rename has to change the property, the two strings and the two
                // partial declarations together.
                OnVELVAZO_ISACChanging(value);
                ReportPropertyChanging("VELVAZO_ISAC");
                // Null and 0 are separate states, and nothing here limits the range or scale of
                // the value.
                _VELVAZO_ISAC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_ISAC");
                OnVELVAZO_ISACChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_ISAC;
        partial void OnVELVAZO_ISACChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_ISACChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_DOC_TYPECODE
        {
            get
            {
                return _VELVAZO_DOC_TYPECODE;
            }
            set
            {
                OnVELVAZO_DOC_TYPECODEChanging(value);
                ReportPropertyChanging("VELVAZO_DOC_TYPECODE");
                // The code is stored as given. The setter does not check it against VELVAZO_DOC_NUMBER
                // or VELVAZO_DOC_SERIES.
                _VELVAZO_DOC_TYPECODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_DOC_TYPECODE");
                OnVELVAZO_DOC_TYPECODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_DOC_TYPECODE;
        partial void OnVELVAZO_DOC_TYPECODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_DOC_TYPECODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_DOC_NUMBER
        {
            get
            {
                return _VELVAZO_DOC_NUMBER;
            }
            set
            {
                OnVELVAZO_DOC_NUMBERChanging(value);
                ReportPropertyChanging("VELVAZO_DOC_NUMBER");
                // Number and series are separate strings, and this setter neither joins nor splits
                // them.
                _VELVAZO_DOC_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_DOC_NUMBER");
                OnVELVAZO_DOC_NUMBERChanged();
            }
        }
        private global::System.String _VELVAZO_DOC_NUMBER;
        partial void OnVELVAZO_DOC_NUMBERChanging(global::System.String value);
        partial void OnVELVAZO_DOC_NUMBERChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_DOC_SERIES
        {
            get
            {
                return _VELVAZO_DOC_SERIES;
            }
            set
            {
                // Series is nullable on its own, so a document number without a series, or a
                // series without a number, is stored as it is.
                OnVELVAZO_DOC_SERIESChanging(value);
                ReportPropertyChanging("VELVAZO_DOC_SERIES");
                _VELVAZO_DOC_SERIES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_DOC_SERIES");
                OnVELVAZO_DOC_SERIESChanged();
            }
        }
        private global::System.String _VELVAZO_DOC_SERIES;
        partial void OnVELVAZO_DOC_SERIESChanging(global::System.String value);
        partial void OnVELVAZO_DOC_SERIESChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_DOC_WHOM
        {
            get
            {
                return _VELVAZO_DOC_WHOM;
            }
            set
            {
                OnVELVAZO_DOC_WHOMChanging(value);
                ReportPropertyChanging("VELVAZO_DOC_WHOM");
                _VELVAZO_DOC_WHOM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_DOC_WHOM");
                OnVELVAZO_DOC_WHOMChanged();
            }
        }
        private global::System.String _VELVAZO_DOC_WHOM;
        partial void OnVELVAZO_DOC_WHOMChanging(global::System.String value);
        partial void OnVELVAZO_DOC_WHOMChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> VELVAZO_DOC_DATE
        {
            get
            {
                return _VELVAZO_DOC_DATE;
            }
            set
            {
                // The hook receives a Nullable<DateTime>, where null means no date.
                OnVELVAZO_DOC_DATEChanging(value);
                ReportPropertyChanging("VELVAZO_DOC_DATE");
                // The date is stored exactly as given, with its time part and DateTimeKind. No
                // time-zone conversion or truncation to the date happens here.
                _VELVAZO_DOC_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_DOC_DATE");
                OnVELVAZO_DOC_DATEChanged();
            }
        }
        /// <summary>
        /// Null by default, so a new entity has no document date until one is assigned.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _VELVAZO_DOC_DATE;
        partial void OnVELVAZO_DOC_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnVELVAZO_DOC_DATEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_SEAT_AREA_CODE
        {
            get
            {
                return _VELVAZO_SEAT_AREA_CODE;
            }
            set
            {
                OnVELVAZO_SEAT_AREA_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_AREA_CODE");
                // Numeric counterpart of VELVAZO_SEAT_AREA. Null means no code, and it may be null
                // while the text field is filled.
                _VELVAZO_SEAT_AREA_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_SEAT_AREA_CODE");
                OnVELVAZO_SEAT_AREA_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_SEAT_AREA_CODE;
        partial void OnVELVAZO_SEAT_AREA_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_SEAT_AREA_CODEChanged();
    
        /// <summary>
        /// The *_CODE columns from VELVAZO_SEAT_REGION_CODE through VELVAZO_SEAT_OFFICE_CODE follow
        /// the same rule. Each is a nullable decimal, stored as given, and independent of the
        /// matching text property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_SEAT_REGION_CODE
        {
            get
            {
                return _VELVAZO_SEAT_REGION_CODE;
            }
            set
            {
                OnVELVAZO_SEAT_REGION_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_REGION_CODE");
                _VELVAZO_SEAT_REGION_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_SEAT_REGION_CODE");
                OnVELVAZO_SEAT_REGION_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_SEAT_REGION_CODE;
        partial void OnVELVAZO_SEAT_REGION_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_SEAT_REGION_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_SEAT_SITY_CODE
        {
            get
            {
                return _VELVAZO_SEAT_SITY_CODE;
            }
            set
            {
                OnVELVAZO_SEAT_SITY_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_SITY_CODE");
                _VELVAZO_SEAT_SITY_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_SEAT_SITY_CODE");
                OnVELVAZO_SEAT_SITY_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_SEAT_SITY_CODE;
        partial void OnVELVAZO_SEAT_SITY_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_SEAT_SITY_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_SEAT_STREET_CODE
        {
            get
            {
                return _VELVAZO_SEAT_STREET_CODE;
            }
            set
            {
                OnVELVAZO_SEAT_STREET_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_STREET_CODE");
                _VELVAZO_SEAT_STREET_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_SEAT_STREET_CODE");
                OnVELVAZO_SEAT_STREET_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_SEAT_STREET_CODE;
        partial void OnVELVAZO_SEAT_STREET_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_SEAT_STREET_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_SEAT_HOUSE_CODE
        {
            get
            {
                return _VELVAZO_SEAT_HOUSE_CODE;
            }
            set
            {
                OnVELVAZO_SEAT_HOUSE_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_HOUSE_CODE");
                // The type is decimal rather than integer, so a code such as 12.5 is accepted here
                // as readily as 12.
                _VELVAZO_SEAT_HOUSE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_SEAT_HOUSE_CODE");
                OnVELVAZO_SEAT_HOUSE_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_SEAT_HOUSE_CODE;
        partial void OnVELVAZO_SEAT_HOUSE_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_SEAT_HOUSE_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_SEAT_OFFICE_CODE
        {
            get
            {
                return _VELVAZO_SEAT_OFFICE_CODE;
            }
            set
            {
                // The office code may be set while VELVAZO_SEAT_OFFICE is null, and the reverse,
                // because nothing here ties the two together.
                OnVELVAZO_SEAT_OFFICE_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_SEAT_OFFICE_CODE");
                _VELVAZO_SEAT_OFFICE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_SEAT_OFFICE_CODE");
                OnVELVAZO_SEAT_OFFICE_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_SEAT_OFFICE_CODE;
        partial void OnVELVAZO_SEAT_OFFICE_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_SEAT_OFFICE_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> VELVAZO_UR_OPF_CODE
        {
            get
            {
                return _VELVAZO_UR_OPF_CODE;
            }
            set
            {
                OnVELVAZO_UR_OPF_CODEChanging(value);
                ReportPropertyChanging("VELVAZO_UR_OPF_CODE");
                // No lookup or range check is done on this code before it is stored.
                _VELVAZO_UR_OPF_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VELVAZO_UR_OPF_CODE");
                OnVELVAZO_UR_OPF_CODEChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _VELVAZO_UR_OPF_CODE;
        partial void OnVELVAZO_UR_OPF_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnVELVAZO_UR_OPF_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_AC_FIRSTNAME
        {
            get
            {
                return _VELVAZO_AC_FIRSTNAME;
            }
            set
            {
                OnVELVAZO_AC_FIRSTNAMEChanging(value);
                ReportPropertyChanging("VELVAZO_AC_FIRSTNAME");
                // The three VELVAZO_AC_* name parts are independent nullable columns. Setting one
                // never clears or changes the others.
                _VELVAZO_AC_FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_AC_FIRSTNAME");
                OnVELVAZO_AC_FIRSTNAMEChanged();
            }
        }
        private global::System.String _VELVAZO_AC_FIRSTNAME;
        partial void OnVELVAZO_AC_FIRSTNAMEChanging(global::System.String value);
        partial void OnVELVAZO_AC_FIRSTNAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_AC_MIDDLENAME
        {
            get
            {
                return _VELVAZO_AC_MIDDLENAME;
            }
            set
            {
                OnVELVAZO_AC_MIDDLENAMEChanging(value);
                ReportPropertyChanging("VELVAZO_AC_MIDDLENAME");
                _VELVAZO_AC_MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_AC_MIDDLENAME");
                OnVELVAZO_AC_MIDDLENAMEChanged();
            }
        }
        private global::System.String _VELVAZO_AC_MIDDLENAME;
        partial void OnVELVAZO_AC_MIDDLENAMEChanging(global::System.String value);
        partial void OnVELVAZO_AC_MIDDLENAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VELVAZO_AC_SECONDNAME
        {
            get
            {
                return _VELVAZO_AC_SECONDNAME;
            }
            set
            {
                OnVELVAZO_AC_SECONDNAMEChanging(value);
                ReportPropertyChanging("VELVAZO_AC_SECONDNAME");
                _VELVAZO_AC_SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VELVAZO_AC_SECONDNAME");
                OnVELVAZO_AC_SECONDNAMEChanged();
            }
        }
        private global::System.String _VELVAZO_AC_SECONDNAME;
        partial void OnVELVAZO_AC_SECONDNAMEChanging(global::System.String value);
        partial void OnVELVAZO_AC_SECONDNAMEChanged();
    
        #endregion
    
        #region Навигационные свойства
    
        /// <summary>
        /// The relationship name "MESS_VELVAZO_ANNOUNCE_SFK" and the role "MESS_VELVAZO" must match the
        /// conceptual model exactly. A mismatch fails at run time when the navigation is first
        /// used, not at compile time.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DAL.EF.FM1.MESS_VELVAZO MESS_VELVAZO
        {
            // Returns the Value of the same EntityReference that MESS_VELVAZOReference returns, or
            // null when that reference holds no entity. Both members therefore always report the
            // same parent.
            get
            {
                // The relationship name carries the Model1 namespace prefix here, while the
                // attribute above gives the namespace and name as separate arguments. Both forms
                // must name the same association.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO").Value;
            }
            // Assigning a parent replaces any earlier one on this reference, and assigning null
            // removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// Не используйте это свойство для назначения значений связанным сущностям в коде. Оно предназначено исключительно для использования в сериализации целевыми объектами в простых сценариях двусторонней привязки, где целевой объект поддерживает источник привязки.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DAL.EF.FM1.MESS_VELVAZO> MESS_VELVAZOReference
        {
            // Hands out the EntityReference itself, which offers Load, IsLoaded and EntityKey for
            // explicit loading or for pointing at a parent by key without fetching it.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO");
            }
            set
            {
                // A null assignment is ignored, so a deserializer that sends null leaves the
                // current reference in place. A non-null reference is passed to
                // InitializeRelatedReference under the same relationship and role strings as the
                // getter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
