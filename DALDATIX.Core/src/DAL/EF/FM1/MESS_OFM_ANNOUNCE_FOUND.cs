#pragma warning disable 1591

namespace DALDATIX.Core.DAL.EF.FM1
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_FOUND")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MESS_OFM_ANNOUNCE_FOUND : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_FOUND object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="mEMBER_ID">Initial value of the MEMBER_ID property.</param>
        /// <param name="fOUNDER_ID">Initial value of the FOUNDER_ID property.</param>
        public static MESS_OFM_ANNOUNCE_FOUND CreateMESS_OFM_ANNOUNCE_FOUND(global::System.Decimal mESS_OFM_ID, global::System.Decimal mEMBER_ID, global::System.Decimal fOUNDER_ID)
        {
            // Builds the row with the parameterless constructor, then sets the keys through their
            // setters rather than the fields, so the partial hooks and change notifications fire
            // as for any other edit. A key passed as 0 matches the field's default and is skipped
            // by the setter's equality guard, so no notification is raised for it. For example,
            // CreateMESS_OFM_ANNOUNCE_FOUND(0, 5, 7) raises notifications only for MEMBER_ID and
            // FOUNDER_ID.
            MESS_OFM_ANNOUNCE_FOUND mESS_OFM_ANNOUNCE_FOUND = new MESS_OFM_ANNOUNCE_FOUND();
            mESS_OFM_ANNOUNCE_FOUND.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_ANNOUNCE_FOUND.MEMBER_ID = mEMBER_ID;
            mESS_OFM_ANNOUNCE_FOUND.FOUNDER_ID = fOUNDER_ID;
            // The returned object belongs to no context yet and has all non-key columns null; it
            // has to be added to a context before it can be saved.
            return mESS_OFM_ANNOUNCE_FOUND;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID
        {
            // Returns the first key member; it reads 0 until the factory, a setter or a query
            // assigns it.
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                // Skips the whole sequence when the value is unchanged. Without this guard,
                // re-assigning the same key on a tracked row would reach ReportPropertyChanging,
                // and Entity Framework refuses changes to key members of attached entities.
                if (_MESS_OFM_ID != value)
                {
                    // Partial hook that runs before the change is reported; if no other part of
                    // this partial class implements it, the compiler drops the call.
                    OnMESS_OFM_IDChanging(value);
                    // Must run before the field is written, so the state manager and
                    // PropertyChanging listeners act while the old value is still in place.
                    ReportPropertyChanging("MESS_OFM_ID");
                    // For a non-nullable decimal, SetValidValue hands the value back unchanged;
                    // the call keeps every setter in the same form.
                    _MESS_OFM_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Runs after the write, so a tracking context marks MESS_OFM_ID as modified
                    // and PropertyChanged listeners read the new value.
                    ReportPropertyChanged("MESS_OFM_ID");
                    // Partial hook that runs last, after the new value is stored and reported.
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the first key member; it defaults to 0m, which the equality guard
        /// compares against.
        /// </summary>
        private global::System.Decimal _MESS_OFM_ID;
        /// <summary>
        /// Implemented, if at all, in another part of this partial class; it receives the incoming
        /// value before anything is written.
        /// </summary>
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal MEMBER_ID
        {
            // Returns the second key member, 0 until assigned.
            get
            {
                return _MEMBER_ID;
            }
            set
            {
                // Same guard as the first key: an unchanged MEMBER_ID causes no hook call and no
                // change report, so a tracked row is never asked to change a key to its own value.
                if (_MEMBER_ID != value)
                {
                    OnMEMBER_IDChanging(value);
                    // Reported before the write so that the original MEMBER_ID can still be
                    // captured.
                    ReportPropertyChanging("MEMBER_ID");
                    // The decimal passes through SetValidValue unchanged before it is stored.
                    _MEMBER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MEMBER_ID");
                    OnMEMBER_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the second key member, defaulting to 0m.
        /// </summary>
        private global::System.Decimal _MEMBER_ID;
        partial void OnMEMBER_IDChanging(global::System.Decimal value);
        partial void OnMEMBER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_TYPE
        {
            // Returns null until a value is assigned or loaded.
            get
            {
                return _FOUNDER_TYPE;
            }
            // Unlike the key members, this setter has no equality check, so assigning the value it
            // already holds still runs both hooks and both change reports, and a tracked row
            // becomes modified.
            set
            {
                // The hook sees the incoming nullable value, which may be null.
                OnFOUNDER_TYPEChanging(value);
                ReportPropertyChanging("FOUNDER_TYPE");
                // For Nullable<decimal>, SetValidValue accepts null and stores it as is.
                _FOUNDER_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_TYPE");
                OnFOUNDER_TYPEChanged();
            }
        }
        /// <summary>
        /// A nullable decimal backing field; null stands for an unset column.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_TYPE;
        partial void OnFOUNDER_TYPEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_REG_COUNRYCODE
        {
            // Returns the stored nullable decimal with no conversion.
            get
            {
                return _FOUNDER_REG_COUNRYCODE;
            }
            set
            {
                // With no equality check, every assignment here is reported as a change, even an
                // identical one.
                OnFOUNDER_REG_COUNRYCODEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_COUNRYCODE");
                // Null is a legal value for this member and passes straight through SetValidValue.
                _FOUNDER_REG_COUNRYCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_REG_COUNRYCODE");
                OnFOUNDER_REG_COUNRYCODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_COUNRYCODE; null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_REG_COUNRYCODE;
        partial void OnFOUNDER_REG_COUNRYCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_REG_COUNRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_REG_AREA
        {
            // Returns the stored string, null by default.
            get
            {
                return _FOUNDER_REG_AREA;
            }
            // Every assignment runs the full sequence, including an assignment of the same string.
            set
            {
                OnFOUNDER_REG_AREAChanging(value);
                ReportPropertyChanging("FOUNDER_REG_AREA");
                // The second argument true tells SetValidValue that null is allowed, so a null
                // string is stored rather than rejected.
                _FOUNDER_REG_AREA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_AREA");
                OnFOUNDER_REG_AREAChanged();
            }
        }
        /// <summary>
        /// String backing field; nothing here trims, checks length or converts empty strings.
        /// </summary>
        private global::System.String _FOUNDER_REG_AREA;
        partial void OnFOUNDER_REG_AREAChanging(global::System.String value);
        partial void OnFOUNDER_REG_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_REG_REGION
        {
            // Returns FOUNDER_REG_REGION exactly as stored.
            get
            {
                return _FOUNDER_REG_REGION;
            }
            set
            {
                // The changing hook sees the proposed string, which may be null.
                OnFOUNDER_REG_REGIONChanging(value);
                ReportPropertyChanging("FOUNDER_REG_REGION");
                // Null is accepted because the nullable flag passed to SetValidValue is true.
                _FOUNDER_REG_REGION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_REGION");
                OnFOUNDER_REG_REGIONChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_REGION, null by default.
        /// </summary>
        private global::System.String _FOUNDER_REG_REGION;
        partial void OnFOUNDER_REG_REGIONChanging(global::System.String value);
        partial void OnFOUNDER_REG_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_REG_SITY
        {
            // Returns FOUNDER_REG_SITY as stored; the member name is used as it stands in the
            // model.
            get
            {
                return _FOUNDER_REG_SITY;
            }
            // Same unguarded sequence as the other optional string columns.
            set
            {
                OnFOUNDER_REG_SITYChanging(value);
                ReportPropertyChanging("FOUNDER_REG_SITY");
                // Null is allowed here through the true flag.
                _FOUNDER_REG_SITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_SITY");
                OnFOUNDER_REG_SITYChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_SITY.
        /// </summary>
        private global::System.String _FOUNDER_REG_SITY;
        partial void OnFOUNDER_REG_SITYChanging(global::System.String value);
        partial void OnFOUNDER_REG_SITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_REG_STREET
        {
            // Returns the stored FOUNDER_REG_STREET string.
            get
            {
                return _FOUNDER_REG_STREET;
            }
            set
            {
                // Runs before the change report and the write, and receives the proposed value.
                OnFOUNDER_REG_STREETChanging(value);
                ReportPropertyChanging("FOUNDER_REG_STREET");
                // Stores the string, with null allowed.
                _FOUNDER_REG_STREET = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_STREET");
                OnFOUNDER_REG_STREETChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_STREET.
        /// </summary>
        private global::System.String _FOUNDER_REG_STREET;
        partial void OnFOUNDER_REG_STREETChanging(global::System.String value);
        partial void OnFOUNDER_REG_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_REG_HOUSE
        {
            // Returns the stored FOUNDER_REG_HOUSE string.
            get
            {
                return _FOUNDER_REG_HOUSE;
            }
            set
            {
                OnFOUNDER_REG_HOUSEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_HOUSE");
                // Stores the string, with null allowed by the true flag.
                _FOUNDER_REG_HOUSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_HOUSE");
                OnFOUNDER_REG_HOUSEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_HOUSE.
        /// </summary>
        private global::System.String _FOUNDER_REG_HOUSE;
        partial void OnFOUNDER_REG_HOUSEChanging(global::System.String value);
        partial void OnFOUNDER_REG_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_REG_OFFICE
        {
            // Returns the stored FOUNDER_REG_OFFICE string.
            get
            {
                return _FOUNDER_REG_OFFICE;
            }
            set
            {
                OnFOUNDER_REG_OFFICEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_OFFICE");
                // Stores the string, with null accepted.
                _FOUNDER_REG_OFFICE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_OFFICE");
                OnFOUNDER_REG_OFFICEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_OFFICE.
        /// </summary>
        private global::System.String _FOUNDER_REG_OFFICE;
        partial void OnFOUNDER_REG_OFFICEChanging(global::System.String value);
        partial void OnFOUNDER_REG_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_REG_POSTCODE
        {
            // Unlike the other REG address members, which are strings, this one is a nullable
            // decimal, so a value with leading zeros cannot be kept as such.
            get
            {
                return _FOUNDER_REG_POSTCODE;
            }
            set
            {
                // Every assignment is reported, so setting the same postcode twice still marks a
                // tracked row modified.
                OnFOUNDER_REG_POSTCODEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_POSTCODE");
                // A nullable decimal passes through SetValidValue, null included.
                _FOUNDER_REG_POSTCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_REG_POSTCODE");
                OnFOUNDER_REG_POSTCODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_REG_POSTCODE.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_REG_POSTCODE;
        partial void OnFOUNDER_REG_POSTCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_REG_POSTCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_SEAT_COUNRYCODE
        {
            // Returns the SEAT group's nullable decimal counterpart of FOUNDER_REG_COUNRYCODE.
            get
            {
                return _FOUNDER_SEAT_COUNRYCODE;
            }
            set
            {
                // Same unguarded sequence as the REG group.
                OnFOUNDER_SEAT_COUNRYCODEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_COUNRYCODE");
                // Null is stored as is.
                _FOUNDER_SEAT_COUNRYCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_SEAT_COUNRYCODE");
                OnFOUNDER_SEAT_COUNRYCODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_COUNRYCODE.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_SEAT_COUNRYCODE;
        partial void OnFOUNDER_SEAT_COUNRYCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_SEAT_COUNRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_SEAT_AREA
        {
            // The SEAT group repeats the REG address members with the same types, one column each.
            get
            {
                return _FOUNDER_SEAT_AREA;
            }
            set
            {
                OnFOUNDER_SEAT_AREAChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_AREA");
                // Stores the string, with null allowed.
                _FOUNDER_SEAT_AREA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_AREA");
                OnFOUNDER_SEAT_AREAChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_AREA.
        /// </summary>
        private global::System.String _FOUNDER_SEAT_AREA;
        partial void OnFOUNDER_SEAT_AREAChanging(global::System.String value);
        partial void OnFOUNDER_SEAT_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_SEAT_REGION
        {
            // Returns the stored FOUNDER_SEAT_REGION string.
            get
            {
                return _FOUNDER_SEAT_REGION;
            }
            set
            {
                OnFOUNDER_SEAT_REGIONChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_REGION");
                // Stores the string, with null allowed.
                _FOUNDER_SEAT_REGION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_REGION");
                OnFOUNDER_SEAT_REGIONChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_REGION.
        /// </summary>
        private global::System.String _FOUNDER_SEAT_REGION;
        partial void OnFOUNDER_SEAT_REGIONChanging(global::System.String value);
        partial void OnFOUNDER_SEAT_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_SEAT_SITY
        {
            // Returns FOUNDER_SEAT_SITY as stored.
            get
            {
                return _FOUNDER_SEAT_SITY;
            }
            set
            {
                OnFOUNDER_SEAT_SITYChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_SITY");
                // Stores the string, with null allowed.
                _FOUNDER_SEAT_SITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_SITY");
                OnFOUNDER_SEAT_SITYChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_SITY.
        /// </summary>
        private global::System.String _FOUNDER_SEAT_SITY;
        partial void OnFOUNDER_SEAT_SITYChanging(global::System.String value);
        partial void OnFOUNDER_SEAT_SITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_SEAT_STREET
        {
            // Returns the stored FOUNDER_SEAT_STREET string.
            get
            {
                return _FOUNDER_SEAT_STREET;
            }
            set
            {
                OnFOUNDER_SEAT_STREETChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_STREET");
                // Stores the string, with null allowed.
                _FOUNDER_SEAT_STREET = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_STREET");
                OnFOUNDER_SEAT_STREETChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_STREET.
        /// </summary>
        private global::System.String _FOUNDER_SEAT_STREET;
        partial void OnFOUNDER_SEAT_STREETChanging(global::System.String value);
        partial void OnFOUNDER_SEAT_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_SEAT_HOUSE
        {
            // Returns the stored FOUNDER_SEAT_HOUSE string.
            get
            {
                return _FOUNDER_SEAT_HOUSE;
            }
            set
            {
                OnFOUNDER_SEAT_HOUSEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_HOUSE");
                // Stores the string, with null allowed.
                _FOUNDER_SEAT_HOUSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_HOUSE");
                OnFOUNDER_SEAT_HOUSEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_HOUSE.
        /// </summary>
        private global::System.String _FOUNDER_SEAT_HOUSE;
        partial void OnFOUNDER_SEAT_HOUSEChanging(global::System.String value);
        partial void OnFOUNDER_SEAT_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_SEAT_OFFICE
        {
            // Returns the stored FOUNDER_SEAT_OFFICE string.
            get
            {
                return _FOUNDER_SEAT_OFFICE;
            }
            set
            {
                OnFOUNDER_SEAT_OFFICEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_OFFICE");
                // Stores the string, with null allowed.
                _FOUNDER_SEAT_OFFICE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_OFFICE");
                OnFOUNDER_SEAT_OFFICEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_OFFICE.
        /// </summary>
        private global::System.String _FOUNDER_SEAT_OFFICE;
        partial void OnFOUNDER_SEAT_OFFICEChanging(global::System.String value);
        partial void OnFOUNDER_SEAT_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_SEAT_POSTCODE
        {
            // Like its REG counterpart, this is a nullable decimal, not a string.
            get
            {
                return _FOUNDER_SEAT_POSTCODE;
            }
            set
            {
                OnFOUNDER_SEAT_POSTCODEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_POSTCODE");
                // Null passes through SetValidValue unchanged.
                _FOUNDER_SEAT_POSTCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_SEAT_POSTCODE");
                OnFOUNDER_SEAT_POSTCODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_SEAT_POSTCODE.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_SEAT_POSTCODE;
        partial void OnFOUNDER_SEAT_POSTCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_SEAT_POSTCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_UR_NAME
        {
            // Returns the stored FOUNDER_UR_NAME string.
            get
            {
                return _FOUNDER_UR_NAME;
            }
            set
            {
                // The changing hook gets the proposed name before it is stored.
                OnFOUNDER_UR_NAMEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_NAME");
                // Stores the string, with null allowed.
                _FOUNDER_UR_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_NAME");
                OnFOUNDER_UR_NAMEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_NAME.
        /// </summary>
        private global::System.String _FOUNDER_UR_NAME;
        partial void OnFOUNDER_UR_NAMEChanging(global::System.String value);
        partial void OnFOUNDER_UR_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_UR_RESIDENCE
        {
            // A nullable decimal column in the UR group; null until assigned.
            get
            {
                return _FOUNDER_UR_RESIDENCE;
            }
            set
            {
                OnFOUNDER_UR_RESIDENCEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_RESIDENCE");
                // Stores the nullable decimal, null included.
                _FOUNDER_UR_RESIDENCE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_RESIDENCE");
                OnFOUNDER_UR_RESIDENCEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_RESIDENCE.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_UR_RESIDENCE;
        partial void OnFOUNDER_UR_RESIDENCEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_UR_RESIDENCEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_UR_RESIDENCE_C_CODE
        {
            // Returns the stored nullable decimal FOUNDER_UR_RESIDENCE_C_CODE.
            get
            {
                return _FOUNDER_UR_RESIDENCE_C_CODE;
            }
            set
            {
                OnFOUNDER_UR_RESIDENCE_C_CODEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_RESIDENCE_C_CODE");
                // Stores the nullable decimal, null included.
                _FOUNDER_UR_RESIDENCE_C_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_RESIDENCE_C_CODE");
                OnFOUNDER_UR_RESIDENCE_C_CODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_RESIDENCE_C_CODE.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_UR_RESIDENCE_C_CODE;
        partial void OnFOUNDER_UR_RESIDENCE_C_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_UR_RESIDENCE_C_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_UR_REG_WHOM
        {
            // Returns the stored FOUNDER_UR_REG_WHOM string.
            get
            {
                return _FOUNDER_UR_REG_WHOM;
            }
            set
            {
                OnFOUNDER_UR_REG_WHOMChanging(value);
                ReportPropertyChanging("FOUNDER_UR_REG_WHOM");
                // Stores the string, with null allowed.
                _FOUNDER_UR_REG_WHOM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_REG_WHOM");
                OnFOUNDER_UR_REG_WHOMChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_REG_WHOM.
        /// </summary>
        private global::System.String _FOUNDER_UR_REG_WHOM;
        partial void OnFOUNDER_UR_REG_WHOMChanging(global::System.String value);
        partial void OnFOUNDER_UR_REG_WHOMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_UR_REG_NUMBER
        {
            // Held as a string, unlike the decimal code columns, so any characters or leading
            // zeros are kept.
            get
            {
                return _FOUNDER_UR_REG_NUMBER;
            }
            set
            {
                OnFOUNDER_UR_REG_NUMBERChanging(value);
                ReportPropertyChanging("FOUNDER_UR_REG_NUMBER");
                // Stores the string, with null allowed.
                _FOUNDER_UR_REG_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_REG_NUMBER");
                OnFOUNDER_UR_REG_NUMBERChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_REG_NUMBER.
        /// </summary>
        private global::System.String _FOUNDER_UR_REG_NUMBER;
        partial void OnFOUNDER_UR_REG_NUMBERChanging(global::System.String value);
        partial void OnFOUNDER_UR_REG_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FOUNDER_UR_REG_DATE
        {
            // Returns a nullable DateTime; null means the column is empty.
            get
            {
                return _FOUNDER_UR_REG_DATE;
            }
            set
            {
                // As with the other optional columns, assigning the same date again still reports
                // a change.
                OnFOUNDER_UR_REG_DATEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_REG_DATE");
                // For Nullable<DateTime>, SetValidValue stores the value, null included; nothing
                // here strips a time part.
                _FOUNDER_UR_REG_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_REG_DATE");
                OnFOUNDER_UR_REG_DATEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_REG_DATE.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _FOUNDER_UR_REG_DATE;
        partial void OnFOUNDER_UR_REG_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnFOUNDER_UR_REG_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_AC_SECONDNAME
        {
            // Returns the stored FOUNDER_AC_SECONDNAME string.
            get
            {
                return _FOUNDER_AC_SECONDNAME;
            }
            set
            {
                OnFOUNDER_AC_SECONDNAMEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_SECONDNAME");
                // Stores the string, with null allowed.
                _FOUNDER_AC_SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_SECONDNAME");
                OnFOUNDER_AC_SECONDNAMEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_SECONDNAME.
        /// </summary>
        private global::System.String _FOUNDER_AC_SECONDNAME;
        partial void OnFOUNDER_AC_SECONDNAMEChanging(global::System.String value);
        partial void OnFOUNDER_AC_SECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_AC_FIRSTNAME
        {
            // Returns the stored FOUNDER_AC_FIRSTNAME string.
            get
            {
                return _FOUNDER_AC_FIRSTNAME;
            }
            set
            {
                OnFOUNDER_AC_FIRSTNAMEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_FIRSTNAME");
                // Stores the string, with null allowed.
                _FOUNDER_AC_FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_FIRSTNAME");
                OnFOUNDER_AC_FIRSTNAMEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_FIRSTNAME.
        /// </summary>
        private global::System.String _FOUNDER_AC_FIRSTNAME;
        partial void OnFOUNDER_AC_FIRSTNAMEChanging(global::System.String value);
        partial void OnFOUNDER_AC_FIRSTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_AC_MIDDLENAME
        {
            // Returns the stored FOUNDER_AC_MIDDLENAME string.
            get
            {
                return _FOUNDER_AC_MIDDLENAME;
            }
            set
            {
                OnFOUNDER_AC_MIDDLENAMEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_MIDDLENAME");
                // Stores the string, with null allowed.
                _FOUNDER_AC_MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_MIDDLENAME");
                OnFOUNDER_AC_MIDDLENAMEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_MIDDLENAME.
        /// </summary>
        private global::System.String _FOUNDER_AC_MIDDLENAME;
        partial void OnFOUNDER_AC_MIDDLENAMEChanging(global::System.String value);
        partial void OnFOUNDER_AC_MIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FOUNDER_AC_BIRTH_DATE
        {
            // Returns a nullable DateTime that is null until set or loaded.
            get
            {
                return _FOUNDER_AC_BIRTH_DATE;
            }
            set
            {
                OnFOUNDER_AC_BIRTH_DATEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_BIRTH_DATE");
                // Stores the nullable DateTime, null included.
                _FOUNDER_AC_BIRTH_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_AC_BIRTH_DATE");
                OnFOUNDER_AC_BIRTH_DATEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_BIRTH_DATE.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _FOUNDER_AC_BIRTH_DATE;
        partial void OnFOUNDER_AC_BIRTH_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnFOUNDER_AC_BIRTH_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_AC_REG_SERIES
        {
            // Returns the stored FOUNDER_AC_REG_SERIES string.
            get
            {
                return _FOUNDER_AC_REG_SERIES;
            }
            set
            {
                OnFOUNDER_AC_REG_SERIESChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_SERIES");
                // Stores the string, with null allowed.
                _FOUNDER_AC_REG_SERIES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_REG_SERIES");
                OnFOUNDER_AC_REG_SERIESChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_REG_SERIES.
        /// </summary>
        private global::System.String _FOUNDER_AC_REG_SERIES;
        partial void OnFOUNDER_AC_REG_SERIESChanging(global::System.String value);
        partial void OnFOUNDER_AC_REG_SERIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_AC_REG_WHOM
        {
            // Returns the stored FOUNDER_AC_REG_WHOM string.
            get
            {
                return _FOUNDER_AC_REG_WHOM;
            }
            set
            {
                OnFOUNDER_AC_REG_WHOMChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_WHOM");
                // Stores the string, with null allowed.
                _FOUNDER_AC_REG_WHOM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_REG_WHOM");
                OnFOUNDER_AC_REG_WHOMChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_REG_WHOM.
        /// </summary>
        private global::System.String _FOUNDER_AC_REG_WHOM;
        partial void OnFOUNDER_AC_REG_WHOMChanging(global::System.String value);
        partial void OnFOUNDER_AC_REG_WHOMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FOUNDER_AC_REG_DATE
        {
            // Returns the stored nullable FOUNDER_AC_REG_DATE.
            get
            {
                return _FOUNDER_AC_REG_DATE;
            }
            set
            {
                OnFOUNDER_AC_REG_DATEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_DATE");
                // Stores the nullable DateTime, null included.
                _FOUNDER_AC_REG_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_AC_REG_DATE");
                OnFOUNDER_AC_REG_DATEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_REG_DATE.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _FOUNDER_AC_REG_DATE;
        partial void OnFOUNDER_AC_REG_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnFOUNDER_AC_REG_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal FOUNDER_ID
        {
            // Returns the third key member. Although it is declared after the optional columns, it
            // belongs to the composite key with MESS_OFM_ID and MEMBER_ID.
            get
            {
                return _FOUNDER_ID;
            }
            set
            {
                // Key guard: an unchanged value causes no hook call and no change report, matching
                // the other two key members.
                if (_FOUNDER_ID != value)
                {
                    OnFOUNDER_IDChanging(value);
                    // Reported before the write, so the original key value can still be seen.
                    ReportPropertyChanging("FOUNDER_ID");
                    // The decimal passes through SetValidValue unchanged.
                    _FOUNDER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FOUNDER_ID");
                    OnFOUNDER_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the third key member, defaulting to 0m.
        /// </summary>
        private global::System.Decimal _FOUNDER_ID;
        partial void OnFOUNDER_IDChanging(global::System.Decimal value);
        partial void OnFOUNDER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_MAINCODE
        {
            // Returns the stored FOUNDER_MAINCODE string.
            get
            {
                return _FOUNDER_MAINCODE;
            }
            set
            {
                OnFOUNDER_MAINCODEChanging(value);
                ReportPropertyChanging("FOUNDER_MAINCODE");
                // Stores the string, with null allowed.
                _FOUNDER_MAINCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_MAINCODE");
                OnFOUNDER_MAINCODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_MAINCODE.
        /// </summary>
        private global::System.String _FOUNDER_MAINCODE;
        partial void OnFOUNDER_MAINCODEChanging(global::System.String value);
        partial void OnFOUNDER_MAINCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_UR_TAXCODE
        {
            // Returns the stored FOUNDER_UR_TAXCODE; it is a string, so leading zeros are kept.
            get
            {
                return _FOUNDER_UR_TAXCODE;
            }
            set
            {
                OnFOUNDER_UR_TAXCODEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_TAXCODE");
                // Stores the string, with null allowed.
                _FOUNDER_UR_TAXCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_TAXCODE");
                OnFOUNDER_UR_TAXCODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_TAXCODE.
        /// </summary>
        private global::System.String _FOUNDER_UR_TAXCODE;
        partial void OnFOUNDER_UR_TAXCODEChanging(global::System.String value);
        partial void OnFOUNDER_UR_TAXCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FOUNDER_AC_REG_NUMBER
        {
            // Returns the stored FOUNDER_AC_REG_NUMBER string.
            get
            {
                return _FOUNDER_AC_REG_NUMBER;
            }
            set
            {
                OnFOUNDER_AC_REG_NUMBERChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_NUMBER");
                // Stores the string, with null allowed.
                _FOUNDER_AC_REG_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_REG_NUMBER");
                OnFOUNDER_AC_REG_NUMBERChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_AC_REG_NUMBER.
        /// </summary>
        private global::System.String _FOUNDER_AC_REG_NUMBER;
        partial void OnFOUNDER_AC_REG_NUMBERChanging(global::System.String value);
        partial void OnFOUNDER_AC_REG_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUNDER_UR_OPF_CODE
        {
            // Returns the stored nullable decimal FOUNDER_UR_OPF_CODE.
            get
            {
                return _FOUNDER_UR_OPF_CODE;
            }
            set
            {
                OnFOUNDER_UR_OPF_CODEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_OPF_CODE");
                // Stores the nullable decimal, null included.
                _FOUNDER_UR_OPF_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_OPF_CODE");
                OnFOUNDER_UR_OPF_CODEChanged();
            }
        }
        /// <summary>
        /// Backing field for FOUNDER_UR_OPF_CODE, the last scalar column.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _FOUNDER_UR_OPF_CODE;
        partial void OnFOUNDER_UR_OPF_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnFOUNDER_UR_OPF_CODEChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_MEMB")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MESS_OFM_ANNOUNCE_MEMB MESS_OFM_ANNOUNCE_MEMB
        {
            // Looks up the EntityReference by association name and target role name on every read
            // and returns its Value. Value is null when the related row is not loaded or none
            // exists. The strings must match the model exactly, or the lookup fails at run time.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_MEMB").Value;
            }
            // Writing Value relinks this row to another MESS_OFM_ANNOUNCE_MEMB; writing null
            // removes the relationship. The XmlIgnore and SoapIgnore attributes keep XML and SOAP
            // serializers from following this link, while DataMember lets DataContract
            // serialization carry it, with IsReference on the class keeping shared objects as one
            // instance.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_MEMB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MESS_OFM_ANNOUNCE_MEMB> MESS_OFM_ANNOUNCE_MEMBReference
        {
            // Exposes the EntityReference itself, so callers can load the related row explicitly
            // or read its EntityKey without loading it. Browsable(false) hides it from property
            // grids.
            get
            {
                // Resolves the same association and role as the navigation property above, so both
                // properties share one EntityReference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_MEMB");
            }
            // The setter is mainly reached when a DataContract deserializer rebuilds the
            // reference, since this property is a DataMember.
            set
            {
                // Null is ignored, so assigning null leaves the existing reference in place. Only
                // a non-null reference is installed, through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_MEMB", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
