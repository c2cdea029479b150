/*
 * Maps one row of the PASSPORT_VELVAZO entity type in the Model schema onto an Entity Framework
 * EntityObject, so an ObjectContext such as ARMEntities can track, save and serialize it. Nine
 * non-nullable decimal properties together form the entity key, and the static factory is the only
 * member that sets all nine in one call. Every other property is a nullable string, decimal or
 * date. Each setter runs the same steps in order: a partial Changing hook, ReportPropertyChanging,
 * the field write through StructuralObject.SetValidValue, ReportPropertyChanged, and then the
 * partial Changed hook. Only the key setters skip these steps when the new value equals the
 * current one.
 */
namespace DALDATIX.Core.SFMClientARM.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="PASSPORT_VELVAZO")]
    public partial class PASSPORT_VELVAZO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PASSPORT_VELVAZO object.
        /// </summary>
        /// <param name="pASSPORTID">Initial value of the PASSPORTID property.</param>
        /// <param name="cFMCODE">Initial value of the CFMCODE property.</param>
        /// <param name="cFMCODE_AT">Initial value of the CFMCODE_AT property.</param>
        /// <param name="oKED_AT">Initial value of the OKED_AT property.</param>
        /// <param name="rEG_AREA_CODE_AT">Initial value of the REG_AREA_CODE_AT property.</param>
        /// <param name="rEG_DISTRICT_CODE_AT">Initial value of the REG_DISTRICT_CODE_AT property.</param>
        /// <param name="rEG_CITY_CODE_AT">Initial value of the REG_CITY_CODE_AT property.</param>
        /// <param name="dOC_TYPECODE_AT">Initial value of the DOC_TYPECODE_AT property.</param>
        /// <param name="oRGCODE_AT">Initial value of the ORGCODE_AT property.</param>
        public static PASSPORT_VELVAZO CreatePASSPORT_VELVAZO(global::System.Decimal pASSPORTID, global::System.Decimal cFMCODE, global::System.Decimal cFMCODE_AT, global::System.Decimal oKED_AT, global::System.Decimal rEG_AREA_CODE_AT, global::System.Decimal rEG_DISTRICT_CODE_AT, global::System.Decimal rEG_CITY_CODE_AT, global::System.Decimal dOC_TYPECODE_AT, global::System.Decimal oRGCODE_AT)
        {
            // The object starts detached from any context, so the key setters below can run
            // without meeting an EntityKey. Every nullable column keeps its default: null strings,
            // null decimals and null dates.
            PASSPORT_VELVAZO pASSPORT_VELVAZO = new PASSPORT_VELVAZO();
            // Each value goes through the property setter, not the backing field, so the hooks and
            // change reports fire during construction. A key value of 0 equals the field default,
            // so that setter's equality guard skips it and no notification is raised.
            pASSPORT_VELVAZO.PASSPORTID = pASSPORTID;
            pASSPORT_VELVAZO.CFMCODE = cFMCODE;
            pASSPORT_VELVAZO.CFMCODE_AT = cFMCODE_AT;
            pASSPORT_VELVAZO.OKED_AT = oKED_AT;
            pASSPORT_VELVAZO.REG_AREA_CODE_AT = rEG_AREA_CODE_AT;
            pASSPORT_VELVAZO.REG_DISTRICT_CODE_AT = rEG_DISTRICT_CODE_AT;
            pASSPORT_VELVAZO.REG_CITY_CODE_AT = rEG_CITY_CODE_AT;
            pASSPORT_VELVAZO.DOC_TYPECODE_AT = dOC_TYPECODE_AT;
            // This is the last of the nine key parts. An EntityKey is built from all nine values,
            // so two instances that differ in any single one of them are different entities to the
            // context.
            pASSPORT_VELVAZO.ORGCODE_AT = oRGCODE_AT;
            // The factory does not add the object to a context. To persist it, the caller must add
            // it to an ObjectContext and then call SaveChanges.
            return pASSPORT_VELVAZO;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal PASSPORTID
        {
            // This is a plain field read. No hook, notification or database access happens on get.
            get
            {
                return _PASSPORTID;
            }
            set
            {
                // For a key property of an attached entity that has an EntityKey,
                // ReportPropertyChanging throws an InvalidOperationException. The guard lets code
                // assign the same key again, for example 12 to 12, without reaching that call.
                if (_PASSPORTID != value)
                {
                    // This hook runs before any state changes, so an implementation sees the old
                    // value in _PASSPORTID and the new one in value. If it throws, the set is
                    // aborted and nothing has been altered.
                    OnPASSPORTIDChanging(value);
                    // The change tracker records the original value here, so this call must come
                    // before the field write. The string literal must match the property name
                    // exactly.
                    ReportPropertyChanging("PASSPORTID");
                    // For a non-nullable decimal, SetValidValue returns the value exactly as
                    // given. No range or scale check happens at this point.
                    _PASSPORTID = StructuralObject.SetValidValue(value);
                    // This closes the pair opened by ReportPropertyChanging, and it also raises
                    // PropertyChanged. Calling ReportPropertyChanged without a matching earlier
                    // ReportPropertyChanging for the same name throws.
                    ReportPropertyChanged("PASSPORTID");
                    // This hook runs last, after the tracker and the field already hold the new
                    // value. An implementation can therefore read PASSPORTID and get the updated
                    // number.
                    OnPASSPORTIDChanged();
                }
            }
        }
        /// <summary>
        /// The field defaults to 0 until the factory or the setter assigns it.
        /// </summary>
        private decimal _PASSPORTID;
        /// <summary>
        /// These are partial hooks. If no other part of the class implements them, each call is
        /// dropped together with the evaluation of its argument, so they cost nothing.
        /// </summary>
        partial void OnPASSPORTIDChanging(decimal value);
        partial void OnPASSPORTIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal CFMCODE
        {
            get
            {
                return _CFMCODE;
            }
            set
            {
                // This is the same guard as PASSPORTID, because CFMCODE is also a key part. On an
                // attached entity a real change throws in ReportPropertyChanging, and the entity
                // is not moved to a different row.
                if (_CFMCODE != value)
                {
                    OnCFMCODEChanging(value);
                    ReportPropertyChanging("CFMCODE");
                    _CFMCODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CFMCODE");
                    OnCFMCODEChanged();
                }
            }
        }
        /// <summary>
        /// The field defaults to 0, which means the factory's guard skips a cFMCODE argument of 0.
        /// </summary>
        private decimal _CFMCODE;
        partial void OnCFMCODEChanging(decimal value);
        partial void OnCFMCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MAINCODE
        {
            get
            {
                return _MAINCODE;
            }
            set
            {
                // Non-key setters have no equality guard. Assigning the current value still runs
                // both hooks and both reports, so an attached entity is marked Modified even
                // though nothing changed.
                OnMAINCODEChanging(value);
                ReportPropertyChanging("MAINCODE");
                // The second argument, true, marks the column as nullable, so null is stored as
                // null. With false, SetValidValue would throw a ConstraintException for null. An
                // empty string stays an empty string and is not turned into null.
                _MAINCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAINCODE");
                OnMAINCODEChanged();
            }
        }
        /// <summary>
        /// The field is null by default, which matches IsNullable=true on the attribute.
        /// </summary>
        private global::System.String _MAINCODE;
        partial void OnMAINCODEChanging(global::System.String value);
        partial void OnMAINCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TAXCODE
        {
            get
            {
                return _TAXCODE;
            }
            set
            {
                // The hook fires even when value equals the current TAXCODE. An implementation
                // that logs or validates must therefore tolerate the same string being assigned
                // again.
                OnTAXCODEChanging(value);
                ReportPropertyChanging("TAXCODE");
                _TAXCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TAXCODE");
                OnTAXCODEChanged();
            }
        }
        private global::System.String _TAXCODE;
        partial void OnTAXCODEChanging(global::System.String value);
        partial void OnTAXCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OKPO
        {
            get
            {
                return _OKPO;
            }
            set
            {
                OnOKPOChanging(value);
                ReportPropertyChanging("OKPO");
                // No length or format check happens here. SetValidValue only compares null against
                // the nullable flag.
                _OKPO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OKPO");
                OnOKPOChanged();
            }
        }
        private global::System.String _OKPO;
        partial void OnOKPOChanging(global::System.String value);
        partial void OnOKPOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // No property in this class is linked to another. Setting OKED leaves OKED_CODE
                // and OKED_AT untouched, and each of them is tracked as modified on its own.
                _OKED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OKED");
                OnOKEDChanged();
            }
        }
        private global::System.String _OKED;
        partial void OnOKEDChanging(global::System.String value);
        partial void OnOKEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FULLNAME
        {
            get
            {
                return _FULLNAME;
            }
            set
            {
                // The step order matters. If the field write moved ahead of
                // ReportPropertyChanging, the tracker would record the new value as the original
                // value.
                OnFULLNAMEChanging(value);
                ReportPropertyChanging("FULLNAME");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SHORTNAME
        {
            get
            {
                return _SHORTNAME;
            }
            set
            {
                OnSHORTNAMEChanging(value);
                // The literal passed to both report calls must equal the property name. On an
                // attached entity, the tracker rejects a name that has no mapped member by
                // throwing.
                ReportPropertyChanging("SHORTNAME");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // For a nullable DateTime, SetValidValue returns the value unchanged, including
                // null and its Kind. No conversion to UTC or to local time happens here.
                _REGISTR_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REGISTR_DATE");
                OnREGISTR_DATEChanged();
            }
        }
        /// <summary>
        /// A null here means the date has no value, and it is saved as a database NULL.
        /// </summary>
        private Nullable<global::System.DateTime> _REGISTR_DATE;
        partial void OnREGISTR_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnREGISTR_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REGGISTR_NUMBER
        {
            // EdmScalarPropertyAttribute sets no Name, so the CLR name REGGISTR_NUMBER must match
            // the property name in the conceptual model. Renaming it here alone breaks the
            // mapping.
            get
            {
                return _REGGISTR_NUMBER;
            }
            set
            {
                OnREGGISTR_NUMBERChanging(value);
                ReportPropertyChanging("REGGISTR_NUMBER");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REGISTR_WHO
        {
            get
            {
                // [DataMember] on every property puts all of them in the data contract.
                // IsReference=true on the class makes the serializer write one id per instance and
                // reuse it for repeated references.
                return _REGISTR_WHO;
            }
            set
            {
                OnREGISTR_WHOChanging(value);
                ReportPropertyChanging("REGISTR_WHO");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Reading a property never loads or refreshes data. ARMEntities enables lazy
                // loading, but this class declares no navigation properties, so every value comes
                // from the row already materialized.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REG_STREET
        {
            get
            {
                return _REG_STREET;
            }
            set
            {
                // REG_STREET and REG_STREET_CODE are separate columns. Setting one leaves the
                // other as it was, so each one must be assigned on its own.
                OnREG_STREETChanging(value);
                ReportPropertyChanging("REG_STREET");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Whitespace is not trimmed, so " 12 " is stored with both of its spaces.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REG_OFFICE
        {
            get
            {
                return _REG_OFFICE;
            }
            set
            {
                OnREG_OFFICEChanging(value);
                // If OnREG_OFFICEChanging or ReportPropertyChanging throws, _REG_OFFICE keeps its
                // old value, because the write comes after both calls.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // The value is kept as a string, so leading zeros survive. For example, "050000"
                // stays six characters, while a decimal would hold 50000.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REG_DIRECTORY
        {
            get
            {
                return _REG_DIRECTORY;
            }
            set
            {
                OnREG_DIRECTORYChanging(value);
                ReportPropertyChanging("REG_DIRECTORY");
                // On an attached Unchanged entity, this call moves the entity to the Modified
                // state, so SaveChanges will issue an update for it. On a detached instance it
                // only raises PropertyChanged.
                _REG_DIRECTORY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_DIRECTORY");
                OnREG_DIRECTORYChanged();
            }
        }
        private global::System.String _REG_DIRECTORY;
        partial void OnREG_DIRECTORYChanging(global::System.String value);
        partial void OnREG_DIRECTORYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // REG_AREA_CODE_AT is part of the key, but REG_AREA and REG_AREA_CODE are not.
                // Changing either of these two on an attached entity is an ordinary update, while
                // changing REG_AREA_CODE_AT is rejected.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Null and an empty string are different values here. Null is written as a
                // database NULL, while "" is passed on as an empty string.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Subscribers to PropertyChanged run inside this call. If one of them throws,
                // _REG_CITY already holds the new value and OnREG_CITYChanged is skipped.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // This setter never rejects a value, because SetValidValue with true accepts both
                // null and any string. A caller that needs a required value must check it before
                // assigning.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // No other property depends on FASTI_NAME. Setting it affects only this field and
                // the modified flag for this one column.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> REG_AREA_CODE
        {
            get
            {
                return _REG_AREA_CODE;
            }
            set
            {
                OnREG_AREA_CODEChanging(value);
                ReportPropertyChanging("REG_AREA_CODE");
                // This is a nullable decimal, so null means no value and is saved as NULL, which
                // is different from 0. SetValidValue returns both unchanged.
                _REG_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_AREA_CODE");
                OnREG_AREA_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_AREA_CODE;
        partial void OnREG_AREA_CODEChanging(Nullable<decimal> value);
        partial void OnREG_AREA_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> REG_DISTRICT_CODE
        {
            get
            {
                return _REG_DISTRICT_CODE;
            }
            set
            {
                OnREG_DISTRICT_CODEChanging(value);
                ReportPropertyChanging("REG_DISTRICT_CODE");
                // A decimal keeps its scale, so 1.10m and 1.1m are stored as given. The two still
                // compare equal.
                _REG_DISTRICT_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_DISTRICT_CODE");
                OnREG_DISTRICT_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_DISTRICT_CODE;
        partial void OnREG_DISTRICT_CODEChanging(Nullable<decimal> value);
        partial void OnREG_DISTRICT_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> REG_CITY_CODE
        {
            get
            {
                return _REG_CITY_CODE;
            }
            set
            {
                // Without a guard, null to null or 5 to 5 still runs every step, so the entity
                // becomes Modified after an assignment that changes nothing.
                OnREG_CITY_CODEChanging(value);
                ReportPropertyChanging("REG_CITY_CODE");
                _REG_CITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_CITY_CODE");
                OnREG_CITY_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_CITY_CODE;
        partial void OnREG_CITY_CODEChanging(Nullable<decimal> value);
        partial void OnREG_CITY_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> REG_STREET_CODE
        {
            get
            {
                return _REG_STREET_CODE;
            }
            set
            {
                // The value passed to this hook can be null. An implementation that reads
                // value.Value throws an InvalidOperationException when it gets null.
                OnREG_STREET_CODEChanging(value);
                ReportPropertyChanging("REG_STREET_CODE");
                _REG_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_STREET_CODE");
                OnREG_STREET_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_STREET_CODE;
        partial void OnREG_STREET_CODEChanging(Nullable<decimal> value);
        partial void OnREG_STREET_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> REG_HOUSE_CODE
        {
            get
            {
                return _REG_HOUSE_CODE;
            }
            set
            {
                OnREG_HOUSE_CODEChanging(value);
                ReportPropertyChanging("REG_HOUSE_CODE");
                // When serialized, a null here is written as an explicit nil element, so a
                // receiver can tell null apart from 0.
                _REG_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_HOUSE_CODE");
                OnREG_HOUSE_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_HOUSE_CODE;
        partial void OnREG_HOUSE_CODEChanging(Nullable<decimal> value);
        partial void OnREG_HOUSE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> REG_OFFICE_CODE
        {
            get
            {
                return _REG_OFFICE_CODE;
            }
            set
            {
                OnREG_OFFICE_CODEChanging(value);
                ReportPropertyChanging("REG_OFFICE_CODE");
                // DataContractSerializer fills [DataMember] properties through their setters.
                // Deserializing an instance therefore runs this setter, together with its hooks
                // and reports.
                _REG_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REG_OFFICE_CODE");
                OnREG_OFFICE_CODEChanged();
            }
        }
        private Nullable<decimal> _REG_OFFICE_CODE;
        partial void OnREG_OFFICE_CODEChanging(Nullable<decimal> value);
        partial void OnREG_OFFICE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> PASSPORT_STATUS
        {
            get
            {
                return _PASSPORT_STATUS;
            }
            set
            {
                OnPASSPORT_STATUSChanging(value);
                ReportPropertyChanging("PASSPORT_STATUS");
                // There is no list of allowed values. Any decimal is accepted here, including
                // negatives and fractions.
                _PASSPORT_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PASSPORT_STATUS");
                OnPASSPORT_STATUSChanged();
            }
        }
        private Nullable<decimal> _PASSPORT_STATUS;
        partial void OnPASSPORT_STATUSChanging(Nullable<decimal> value);
        partial void OnPASSPORT_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CFMTYPE
        {
            get
            {
                return _CFMTYPE;
            }
            set
            {
                // The hook receives value as a copy and the field is assigned from the setter's
                // own value, so OnCFMTYPEChanging cannot change what gets stored. It can only
                // observe it or throw.
                OnCFMTYPEChanging(value);
                ReportPropertyChanging("CFMTYPE");
                _CFMTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CFMTYPE");
                OnCFMTYPEChanged();
            }
        }
        private Nullable<decimal> _CFMTYPE;
        partial void OnCFMTYPEChanging(Nullable<decimal> value);
        partial void OnCFMTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> ORGCODE
        {
            get
            {
                return _ORGCODE;
            }
            set
            {
                OnORGCODEChanging(value);
                ReportPropertyChanging("ORGCODE");
                // ORGCODE is nullable and not part of the key, while ORGCODE_AT is a required key
                // part. The factory fills only ORGCODE_AT and leaves ORGCODE null.
                _ORGCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORGCODE");
                OnORGCODEChanged();
            }
        }
        private Nullable<decimal> _ORGCODE;
        partial void OnORGCODEChanging(Nullable<decimal> value);
        partial void OnORGCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // SECONDNAME, FIRSTNAME and MIDDLENAME are independent. None of them is required,
                // so any mix of nulls is accepted.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // No combined name is built from the name parts. FULLNAME and SHORTNAME are
                // separate properties and are not updated when this one changes.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // An empty string and null both pass this setter. Code that reads MIDDLENAME must
                // handle both cases.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> AC_DOC_TYPECODE
        {
            get
            {
                return _AC_DOC_TYPECODE;
            }
            set
            {
                OnAC_DOC_TYPECODEChanging(value);
                ReportPropertyChanging("AC_DOC_TYPECODE");
                // AC_DOC_TYPECODE is nullable and is not part of the key, unlike the required key
                // part DOC_TYPECODE_AT. Each one is set separately.
                _AC_DOC_TYPECODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AC_DOC_TYPECODE");
                OnAC_DOC_TYPECODEChanged();
            }
        }
        private Nullable<decimal> _AC_DOC_TYPECODE;
        partial void OnAC_DOC_TYPECODEChanging(Nullable<decimal> value);
        partial void OnAC_DOC_TYPECODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // AC_DOC_NUMBER and AC_DOC_SERIES are separate strings. Nothing here checks that
                // both are set together.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AC_DOC_WHOM
        {
            get
            {
                return _AC_DOC_WHOM;
            }
            set
            {
                OnAC_DOC_WHOMChanging(value);
                // If ReportPropertyChanging throws, for example because the member name is
                // unmapped, OnAC_DOC_WHOMChanging has already run, but the field and the tracker
                // are unchanged.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // The time of day is kept. Assigning 14:30 on a given day keeps 14:30 in the
                // field.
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
                OnSYSTEMIDChanging(value);
                ReportPropertyChanging("SYSTEMID");
                // SYSTEMID is not part of the key, so changing it on an attached entity is an
                // ordinary update and does not change the entity's identity.
                _SYSTEMID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SYSTEMID");
                OnSYSTEMIDChanged();
            }
        }
        private Nullable<decimal> _SYSTEMID;
        partial void OnSYSTEMIDChanging(Nullable<decimal> value);
        partial void OnSYSTEMIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal CFMCODE_AT
        {
            get
            {
                return _CFMCODE_AT;
            }
            set
            {
                // The guard uses decimal equality. Going from 1.1m to 1.10m counts as equal, so
                // the assignment is skipped and the field keeps 1.1m.
                if (_CFMCODE_AT != value)
                {
                    OnCFMCODE_ATChanging(value);
                    ReportPropertyChanging("CFMCODE_AT");
                    _CFMCODE_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CFMCODE_AT");
                    OnCFMCODE_ATChanged();
                }
            }
        }
        /// <summary>
        /// The field defaults to 0, and that value is a valid key part until something replaces it.
        /// </summary>
        private decimal _CFMCODE_AT;
        partial void OnCFMCODE_ATChanging(decimal value);
        partial void OnCFMCODE_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal OKED_AT
        {
            get
            {
                return _OKED_AT;
            }
            set
            {
                // On a new, unattached instance the guard matters only for notifications. An
                // assignment from 0 to 0 is skipped, while 0 to 7 runs the full sequence.
                if (_OKED_AT != value)
                {
                    OnOKED_ATChanging(value);
                    ReportPropertyChanging("OKED_AT");
                    _OKED_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OKED_AT");
                    OnOKED_ATChanged();
                }
            }
        }
        private decimal _OKED_AT;
        partial void OnOKED_ATChanging(decimal value);
        partial void OnOKED_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal REG_AREA_CODE_AT
        {
            get
            {
                return _REG_AREA_CODE_AT;
            }
            set
            {
                // This is a key part that is non-nullable. The setter accepts any decimal, and a
                // value of 0 cannot be told apart from one that was never set.
                if (_REG_AREA_CODE_AT != value)
                {
                    OnREG_AREA_CODE_ATChanging(value);
                    ReportPropertyChanging("REG_AREA_CODE_AT");
                    _REG_AREA_CODE_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("REG_AREA_CODE_AT");
                    OnREG_AREA_CODE_ATChanged();
                }
            }
        }
        private decimal _REG_AREA_CODE_AT;
        partial void OnREG_AREA_CODE_ATChanging(decimal value);
        partial void OnREG_AREA_CODE_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal REG_DISTRICT_CODE_AT
        {
            get
            {
                return _REG_DISTRICT_CODE_AT;
            }
            set
            {
                // An attached entity keeps its EntityKey while it is in the context. A row with a
                // different value here is a different entity, not this one renamed.
                if (_REG_DISTRICT_CODE_AT != value)
                {
                    OnREG_DISTRICT_CODE_ATChanging(value);
                    ReportPropertyChanging("REG_DISTRICT_CODE_AT");
                    _REG_DISTRICT_CODE_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("REG_DISTRICT_CODE_AT");
                    OnREG_DISTRICT_CODE_ATChanged();
                }
            }
        }
        private decimal _REG_DISTRICT_CODE_AT;
        partial void OnREG_DISTRICT_CODE_ATChanging(decimal value);
        partial void OnREG_DISTRICT_CODE_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal REG_CITY_CODE_AT
        {
            get
            {
                return _REG_CITY_CODE_AT;
            }
            set
            {
                // All nine key setters share this guard-then-report pattern. Removing the guard
                // would make reassigning an unchanged key on an attached entity throw.
                if (_REG_CITY_CODE_AT != value)
                {
                    OnREG_CITY_CODE_ATChanging(value);
                    ReportPropertyChanging("REG_CITY_CODE_AT");
                    _REG_CITY_CODE_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("REG_CITY_CODE_AT");
                    OnREG_CITY_CODE_ATChanged();
                }
            }
        }
        private decimal _REG_CITY_CODE_AT;
        partial void OnREG_CITY_CODE_ATChanging(decimal value);
        partial void OnREG_CITY_CODE_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal DOC_TYPECODE_AT
        {
            get
            {
                return _DOC_TYPECODE_AT;
            }
            set
            {
                // DOC_TYPECODE_AT is required and part of the key, while AC_DOC_TYPECODE is
                // nullable. Setting one never changes the other.
                if (_DOC_TYPECODE_AT != value)
                {
                    OnDOC_TYPECODE_ATChanging(value);
                    ReportPropertyChanging("DOC_TYPECODE_AT");
                    _DOC_TYPECODE_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DOC_TYPECODE_AT");
                    OnDOC_TYPECODE_ATChanged();
                }
            }
        }
        private decimal _DOC_TYPECODE_AT;
        partial void OnDOC_TYPECODE_ATChanging(decimal value);
        partial void OnDOC_TYPECODE_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ORGCODE_AT
        {
            get
            {
                return _ORGCODE_AT;
            }
            set
            {
                // ORGCODE_AT is the last key part and is filled by the factory's final argument.
                // Together with the other eight it decides entity identity.
                if (_ORGCODE_AT != value)
                {
                    OnORGCODE_ATChanging(value);
                    ReportPropertyChanging("ORGCODE_AT");
                    _ORGCODE_AT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ORGCODE_AT");
                    OnORGCODE_ATChanged();
                }
            }
        }
        private decimal _ORGCODE_AT;
        partial void OnORGCODE_ATChanging(decimal value);
        partial void OnORGCODE_ATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> OKED_CODE
        {
            get
            {
                return _OKED_CODE;
            }
            set
            {
                // OKED_CODE is nullable and not part of the key, so it has no guard. Assigning the
                // same value still marks it modified, as with every non-key setter.
                OnOKED_CODEChanging(value);
                ReportPropertyChanging("OKED_CODE");
                _OKED_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OKED_CODE");
                OnOKED_CODEChanged();
            }
        }
        private Nullable<decimal> _OKED_CODE;
        partial void OnOKED_CODEChanging(Nullable<decimal> value);
        partial void OnOKED_CODEChanged();

        #endregion

    }

}
