using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model6", Name="IMP_FOUND")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IMP_FOUND : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IMP_FOUND object.
        /// </summary>
        /// <param name="lOG_ID">Initial value of the LOG_ID property.</param>
        /// <param name="mEMBER_ID">Initial value of the MEMBER_ID property.</param>
        /// <param name="fOUNDER_ID">Initial value of the FOUNDER_ID property.</param>
        public static IMP_FOUND CreateIMP_FOUND(global::System.Decimal lOG_ID, global::System.Decimal mEMBER_ID, global::System.Decimal fOUNDER_ID)
        {
            IMP_FOUND iMP_FOUND = new IMP_FOUND();
            iMP_FOUND.LOG_ID = lOG_ID;
            iMP_FOUND.MEMBER_ID = mEMBER_ID;
            iMP_FOUND.FOUNDER_ID = fOUNDER_ID;
            return iMP_FOUND;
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
                if (_LOG_ID != value)
                {
                    OnLOG_IDChanging(value);
                    ReportPropertyChanging("LOG_ID");
                    _LOG_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LOG_ID");
                    OnLOG_IDChanged();
                }
            }
        }
        private decimal _LOG_ID;
        partial void OnLOG_IDChanging(decimal value);
        partial void OnLOG_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MEMBER_ID
        {
            get
            {
                return _MEMBER_ID;
            }
            set
            {
                if (_MEMBER_ID != value)
                {
                    OnMEMBER_IDChanging(value);
                    ReportPropertyChanging("MEMBER_ID");
                    _MEMBER_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MEMBER_ID");
                    OnMEMBER_IDChanged();
                }
            }
        }
        private decimal _MEMBER_ID;
        partial void OnMEMBER_IDChanging(decimal value);
        partial void OnMEMBER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal FOUNDER_ID
        {
            get
            {
                return _FOUNDER_ID;
            }
            set
            {
                if (_FOUNDER_ID != value)
                {
                    OnFOUNDER_IDChanging(value);
                    ReportPropertyChanging("FOUNDER_ID");
                    _FOUNDER_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FOUNDER_ID");
                    OnFOUNDER_IDChanged();
                }
            }
        }
        private decimal _FOUNDER_ID;
        partial void OnFOUNDER_IDChanging(decimal value);
        partial void OnFOUNDER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_TYPE
        {
            get
            {
                return _FOUNDER_TYPE;
            }
            set
            {
                OnFOUNDER_TYPEChanging(value);
                ReportPropertyChanging("FOUNDER_TYPE");
                _FOUNDER_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_TYPE");
                OnFOUNDER_TYPEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_TYPE;
        partial void OnFOUNDER_TYPEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_MAINCODE
        {
            get
            {
                return _FOUNDER_MAINCODE;
            }
            set
            {
                OnFOUNDER_MAINCODEChanging(value);
                ReportPropertyChanging("FOUNDER_MAINCODE");
                _FOUNDER_MAINCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_MAINCODE");
                OnFOUNDER_MAINCODEChanged();
            }
        }
        private string _FOUNDER_MAINCODE;
        partial void OnFOUNDER_MAINCODEChanging(string value);
        partial void OnFOUNDER_MAINCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_REG_COUNRYCODE
        {
            get
            {
                return _FOUNDER_REG_COUNRYCODE;
            }
            set
            {
                OnFOUNDER_REG_COUNRYCODEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_COUNRYCODE");
                _FOUNDER_REG_COUNRYCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_REG_COUNRYCODE");
                OnFOUNDER_REG_COUNRYCODEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_REG_COUNRYCODE;
        partial void OnFOUNDER_REG_COUNRYCODEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_REG_COUNRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_AREA
        {
            get
            {
                return _FOUNDER_REG_AREA;
            }
            set
            {
                OnFOUNDER_REG_AREAChanging(value);
                ReportPropertyChanging("FOUNDER_REG_AREA");
                _FOUNDER_REG_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_AREA");
                OnFOUNDER_REG_AREAChanged();
            }
        }
        private string _FOUNDER_REG_AREA;
        partial void OnFOUNDER_REG_AREAChanging(string value);
        partial void OnFOUNDER_REG_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_REGION
        {
            get
            {
                return _FOUNDER_REG_REGION;
            }
            set
            {
                OnFOUNDER_REG_REGIONChanging(value);
                ReportPropertyChanging("FOUNDER_REG_REGION");
                _FOUNDER_REG_REGION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_REGION");
                OnFOUNDER_REG_REGIONChanged();
            }
        }
        private string _FOUNDER_REG_REGION;
        partial void OnFOUNDER_REG_REGIONChanging(string value);
        partial void OnFOUNDER_REG_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_SITY
        {
            get
            {
                return _FOUNDER_REG_SITY;
            }
            set
            {
                OnFOUNDER_REG_SITYChanging(value);
                ReportPropertyChanging("FOUNDER_REG_SITY");
                _FOUNDER_REG_SITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_SITY");
                OnFOUNDER_REG_SITYChanged();
            }
        }
        private string _FOUNDER_REG_SITY;
        partial void OnFOUNDER_REG_SITYChanging(string value);
        partial void OnFOUNDER_REG_SITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_STREET
        {
            get
            {
                return _FOUNDER_REG_STREET;
            }
            set
            {
                OnFOUNDER_REG_STREETChanging(value);
                ReportPropertyChanging("FOUNDER_REG_STREET");
                _FOUNDER_REG_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_STREET");
                OnFOUNDER_REG_STREETChanged();
            }
        }
        private string _FOUNDER_REG_STREET;
        partial void OnFOUNDER_REG_STREETChanging(string value);
        partial void OnFOUNDER_REG_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_HOUSE
        {
            get
            {
                return _FOUNDER_REG_HOUSE;
            }
            set
            {
                OnFOUNDER_REG_HOUSEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_HOUSE");
                _FOUNDER_REG_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_HOUSE");
                OnFOUNDER_REG_HOUSEChanged();
            }
        }
        private string _FOUNDER_REG_HOUSE;
        partial void OnFOUNDER_REG_HOUSEChanging(string value);
        partial void OnFOUNDER_REG_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_OFFICE
        {
            get
            {
                return _FOUNDER_REG_OFFICE;
            }
            set
            {
                OnFOUNDER_REG_OFFICEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_OFFICE");
                _FOUNDER_REG_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_REG_OFFICE");
                OnFOUNDER_REG_OFFICEChanged();
            }
        }
        private string _FOUNDER_REG_OFFICE;
        partial void OnFOUNDER_REG_OFFICEChanging(string value);
        partial void OnFOUNDER_REG_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_REG_POSTCODE
        {
            get
            {
                return _FOUNDER_REG_POSTCODE;
            }
            set
            {
                OnFOUNDER_REG_POSTCODEChanging(value);
                ReportPropertyChanging("FOUNDER_REG_POSTCODE");
                _FOUNDER_REG_POSTCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_REG_POSTCODE");
                OnFOUNDER_REG_POSTCODEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_REG_POSTCODE;
        partial void OnFOUNDER_REG_POSTCODEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_REG_POSTCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_SEAT_COUNRYCODE
        {
            get
            {
                return _FOUNDER_SEAT_COUNRYCODE;
            }
            set
            {
                OnFOUNDER_SEAT_COUNRYCODEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_COUNRYCODE");
                _FOUNDER_SEAT_COUNRYCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_SEAT_COUNRYCODE");
                OnFOUNDER_SEAT_COUNRYCODEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_SEAT_COUNRYCODE;
        partial void OnFOUNDER_SEAT_COUNRYCODEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_SEAT_COUNRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_AREA
        {
            get
            {
                return _FOUNDER_SEAT_AREA;
            }
            set
            {
                OnFOUNDER_SEAT_AREAChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_AREA");
                _FOUNDER_SEAT_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_AREA");
                OnFOUNDER_SEAT_AREAChanged();
            }
        }
        private string _FOUNDER_SEAT_AREA;
        partial void OnFOUNDER_SEAT_AREAChanging(string value);
        partial void OnFOUNDER_SEAT_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_REGION
        {
            get
            {
                return _FOUNDER_SEAT_REGION;
            }
            set
            {
                OnFOUNDER_SEAT_REGIONChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_REGION");
                _FOUNDER_SEAT_REGION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_REGION");
                OnFOUNDER_SEAT_REGIONChanged();
            }
        }
        private string _FOUNDER_SEAT_REGION;
        partial void OnFOUNDER_SEAT_REGIONChanging(string value);
        partial void OnFOUNDER_SEAT_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_SITY
        {
            get
            {
                return _FOUNDER_SEAT_SITY;
            }
            set
            {
                OnFOUNDER_SEAT_SITYChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_SITY");
                _FOUNDER_SEAT_SITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_SITY");
                OnFOUNDER_SEAT_SITYChanged();
            }
        }
        private string _FOUNDER_SEAT_SITY;
        partial void OnFOUNDER_SEAT_SITYChanging(string value);
        partial void OnFOUNDER_SEAT_SITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_STREET
        {
            get
            {
                return _FOUNDER_SEAT_STREET;
            }
            set
            {
                OnFOUNDER_SEAT_STREETChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_STREET");
                _FOUNDER_SEAT_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_STREET");
                OnFOUNDER_SEAT_STREETChanged();
            }
        }
        private string _FOUNDER_SEAT_STREET;
        partial void OnFOUNDER_SEAT_STREETChanging(string value);
        partial void OnFOUNDER_SEAT_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_HOUSE
        {
            get
            {
                return _FOUNDER_SEAT_HOUSE;
            }
            set
            {
                OnFOUNDER_SEAT_HOUSEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_HOUSE");
                _FOUNDER_SEAT_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_HOUSE");
                OnFOUNDER_SEAT_HOUSEChanged();
            }
        }
        private string _FOUNDER_SEAT_HOUSE;
        partial void OnFOUNDER_SEAT_HOUSEChanging(string value);
        partial void OnFOUNDER_SEAT_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_OFFICE
        {
            get
            {
                return _FOUNDER_SEAT_OFFICE;
            }
            set
            {
                OnFOUNDER_SEAT_OFFICEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_OFFICE");
                _FOUNDER_SEAT_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_SEAT_OFFICE");
                OnFOUNDER_SEAT_OFFICEChanged();
            }
        }
        private string _FOUNDER_SEAT_OFFICE;
        partial void OnFOUNDER_SEAT_OFFICEChanging(string value);
        partial void OnFOUNDER_SEAT_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_SEAT_POSTCODE
        {
            get
            {
                return _FOUNDER_SEAT_POSTCODE;
            }
            set
            {
                OnFOUNDER_SEAT_POSTCODEChanging(value);
                ReportPropertyChanging("FOUNDER_SEAT_POSTCODE");
                _FOUNDER_SEAT_POSTCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_SEAT_POSTCODE");
                OnFOUNDER_SEAT_POSTCODEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_SEAT_POSTCODE;
        partial void OnFOUNDER_SEAT_POSTCODEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_SEAT_POSTCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_NAME
        {
            get
            {
                return _FOUNDER_UR_NAME;
            }
            set
            {
                OnFOUNDER_UR_NAMEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_NAME");
                _FOUNDER_UR_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_NAME");
                OnFOUNDER_UR_NAMEChanged();
            }
        }
        private string _FOUNDER_UR_NAME;
        partial void OnFOUNDER_UR_NAMEChanging(string value);
        partial void OnFOUNDER_UR_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_UR_RESIDENCE
        {
            get
            {
                return _FOUNDER_UR_RESIDENCE;
            }
            set
            {
                OnFOUNDER_UR_RESIDENCEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_RESIDENCE");
                _FOUNDER_UR_RESIDENCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_RESIDENCE");
                OnFOUNDER_UR_RESIDENCEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_UR_RESIDENCE;
        partial void OnFOUNDER_UR_RESIDENCEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_UR_RESIDENCEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_UR_RESIDENCE_C_CODE
        {
            get
            {
                return _FOUNDER_UR_RESIDENCE_C_CODE;
            }
            set
            {
                OnFOUNDER_UR_RESIDENCE_C_CODEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_RESIDENCE_C_CODE");
                _FOUNDER_UR_RESIDENCE_C_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_RESIDENCE_C_CODE");
                OnFOUNDER_UR_RESIDENCE_C_CODEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_UR_RESIDENCE_C_CODE;
        partial void OnFOUNDER_UR_RESIDENCE_C_CODEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_UR_RESIDENCE_C_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_REG_WHOM
        {
            get
            {
                return _FOUNDER_UR_REG_WHOM;
            }
            set
            {
                OnFOUNDER_UR_REG_WHOMChanging(value);
                ReportPropertyChanging("FOUNDER_UR_REG_WHOM");
                _FOUNDER_UR_REG_WHOM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_REG_WHOM");
                OnFOUNDER_UR_REG_WHOMChanged();
            }
        }
        private string _FOUNDER_UR_REG_WHOM;
        partial void OnFOUNDER_UR_REG_WHOMChanging(string value);
        partial void OnFOUNDER_UR_REG_WHOMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_REG_NUMBER
        {
            get
            {
                return _FOUNDER_UR_REG_NUMBER;
            }
            set
            {
                OnFOUNDER_UR_REG_NUMBERChanging(value);
                ReportPropertyChanging("FOUNDER_UR_REG_NUMBER");
                _FOUNDER_UR_REG_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_REG_NUMBER");
                OnFOUNDER_UR_REG_NUMBERChanged();
            }
        }
        private string _FOUNDER_UR_REG_NUMBER;
        partial void OnFOUNDER_UR_REG_NUMBERChanging(string value);
        partial void OnFOUNDER_UR_REG_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FOUNDER_UR_REG_DATE
        {
            get
            {
                return _FOUNDER_UR_REG_DATE;
            }
            set
            {
                OnFOUNDER_UR_REG_DATEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_REG_DATE");
                _FOUNDER_UR_REG_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_REG_DATE");
                OnFOUNDER_UR_REG_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _FOUNDER_UR_REG_DATE;
        partial void OnFOUNDER_UR_REG_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnFOUNDER_UR_REG_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_TAXCODE
        {
            get
            {
                return _FOUNDER_UR_TAXCODE;
            }
            set
            {
                OnFOUNDER_UR_TAXCODEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_TAXCODE");
                _FOUNDER_UR_TAXCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_TAXCODE");
                OnFOUNDER_UR_TAXCODEChanged();
            }
        }
        private string _FOUNDER_UR_TAXCODE;
        partial void OnFOUNDER_UR_TAXCODEChanging(string value);
        partial void OnFOUNDER_UR_TAXCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_SECONDNAME
        {
            get
            {
                return _FOUNDER_AC_SECONDNAME;
            }
            set
            {
                OnFOUNDER_AC_SECONDNAMEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_SECONDNAME");
                _FOUNDER_AC_SECONDNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_SECONDNAME");
                OnFOUNDER_AC_SECONDNAMEChanged();
            }
        }
        private string _FOUNDER_AC_SECONDNAME;
        partial void OnFOUNDER_AC_SECONDNAMEChanging(string value);
        partial void OnFOUNDER_AC_SECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_FIRSTNAME
        {
            get
            {
                return _FOUNDER_AC_FIRSTNAME;
            }
            set
            {
                OnFOUNDER_AC_FIRSTNAMEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_FIRSTNAME");
                _FOUNDER_AC_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_FIRSTNAME");
                OnFOUNDER_AC_FIRSTNAMEChanged();
            }
        }
        private string _FOUNDER_AC_FIRSTNAME;
        partial void OnFOUNDER_AC_FIRSTNAMEChanging(string value);
        partial void OnFOUNDER_AC_FIRSTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_MIDDLENAME
        {
            get
            {
                return _FOUNDER_AC_MIDDLENAME;
            }
            set
            {
                OnFOUNDER_AC_MIDDLENAMEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_MIDDLENAME");
                _FOUNDER_AC_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_MIDDLENAME");
                OnFOUNDER_AC_MIDDLENAMEChanged();
            }
        }
        private string _FOUNDER_AC_MIDDLENAME;
        partial void OnFOUNDER_AC_MIDDLENAMEChanging(string value);
        partial void OnFOUNDER_AC_MIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FOUNDER_AC_BIRTH_DATE
        {
            get
            {
                return _FOUNDER_AC_BIRTH_DATE;
            }
            set
            {
                OnFOUNDER_AC_BIRTH_DATEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_BIRTH_DATE");
                _FOUNDER_AC_BIRTH_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_AC_BIRTH_DATE");
                OnFOUNDER_AC_BIRTH_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _FOUNDER_AC_BIRTH_DATE;
        partial void OnFOUNDER_AC_BIRTH_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnFOUNDER_AC_BIRTH_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_REG_NUMBER
        {
            get
            {
                return _FOUNDER_AC_REG_NUMBER;
            }
            set
            {
                OnFOUNDER_AC_REG_NUMBERChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_NUMBER");
                _FOUNDER_AC_REG_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_REG_NUMBER");
                OnFOUNDER_AC_REG_NUMBERChanged();
            }
        }
        private string _FOUNDER_AC_REG_NUMBER;
        partial void OnFOUNDER_AC_REG_NUMBERChanging(string value);
        partial void OnFOUNDER_AC_REG_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_REG_SERIES
        {
            get
            {
                return _FOUNDER_AC_REG_SERIES;
            }
            set
            {
                OnFOUNDER_AC_REG_SERIESChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_SERIES");
                _FOUNDER_AC_REG_SERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_REG_SERIES");
                OnFOUNDER_AC_REG_SERIESChanged();
            }
        }
        private string _FOUNDER_AC_REG_SERIES;
        partial void OnFOUNDER_AC_REG_SERIESChanging(string value);
        partial void OnFOUNDER_AC_REG_SERIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_REG_WHOM
        {
            get
            {
                return _FOUNDER_AC_REG_WHOM;
            }
            set
            {
                OnFOUNDER_AC_REG_WHOMChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_WHOM");
                _FOUNDER_AC_REG_WHOM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_REG_WHOM");
                OnFOUNDER_AC_REG_WHOMChanged();
            }
        }
        private string _FOUNDER_AC_REG_WHOM;
        partial void OnFOUNDER_AC_REG_WHOMChanging(string value);
        partial void OnFOUNDER_AC_REG_WHOMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FOUNDER_AC_REG_DATE
        {
            get
            {
                return _FOUNDER_AC_REG_DATE;
            }
            set
            {
                OnFOUNDER_AC_REG_DATEChanging(value);
                ReportPropertyChanging("FOUNDER_AC_REG_DATE");
                _FOUNDER_AC_REG_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_AC_REG_DATE");
                OnFOUNDER_AC_REG_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _FOUNDER_AC_REG_DATE;
        partial void OnFOUNDER_AC_REG_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnFOUNDER_AC_REG_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_UR_OPF_CODE
        {
            get
            {
                return _FOUNDER_UR_OPF_CODE;
            }
            set
            {
                OnFOUNDER_UR_OPF_CODEChanging(value);
                ReportPropertyChanging("FOUNDER_UR_OPF_CODE");
                _FOUNDER_UR_OPF_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_UR_OPF_CODE");
                OnFOUNDER_UR_OPF_CODEChanged();
            }
        }
        private Nullable<decimal> _FOUNDER_UR_OPF_CODE;
        partial void OnFOUNDER_UR_OPF_CODEChanging(Nullable<decimal> value);
        partial void OnFOUNDER_UR_OPF_CODEChanged();

        #endregion

    }

    #endregion

}
