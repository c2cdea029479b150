using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model6", Name="IMP_MEMBERS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IMP_MEMBERS : EntityObject
    {
        /// <summary>
        /// Create a new IMP_MEMBERS object.
        /// </summary>
        /// <param name="lOG_ID">Initial value of the LOG_ID property.</param>
        /// <param name="mEMBER_ID">Initial value of the MEMBER_ID property.</param>
        public static IMP_MEMBERS CreateIMP_MEMBERS(global::System.Decimal lOG_ID, global::System.Decimal mEMBER_ID)
        {
            IMP_MEMBERS iMP_MEMBERS = new IMP_MEMBERS();
            iMP_MEMBERS.LOG_ID = lOG_ID;
            iMP_MEMBERS.MEMBER_ID = mEMBER_ID;
            return iMP_MEMBERS;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal LOG_ID
        {
            get
            {
                return _LOG_ID;
            }
            set
            {
                if (_LOG_ID != value)
                {
                    ReportPropertyChanging("LOG_ID");
                    _LOG_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LOG_ID");
                }
            }
        }
        private global::System.Decimal _LOG_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MEMBER_ID
        {
            get
            {
                return _MEMBER_ID;
            }
            set
            {
                if (_MEMBER_ID != value)
                {
                    ReportPropertyChanging("MEMBER_ID");
                    _MEMBER_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MEMBER_ID");
                }
            }
        }
        private global::System.Decimal _MEMBER_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_KIND
        {
            get
            {
                return _MEMBER_KIND;
            }
            set
            {
                ReportPropertyChanging("MEMBER_KIND");
                _MEMBER_KIND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_KIND");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_KIND;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_ROLE
        {
            get
            {
                return _MEMBER_ROLE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_ROLE");
                _MEMBER_ROLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_ROLE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_ROLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_RESIDENCE
        {
            get
            {
                return _MEMBER_RESIDENCE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_RESIDENCE");
                _MEMBER_RESIDENCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_RESIDENCE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_RESIDENCE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_RESIDENCE_COUNTRYCODE
        {
            get
            {
                return _MEMBER_RESIDENCE_COUNTRYCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_RESIDENCE_COUNTRYCODE");
                _MEMBER_RESIDENCE_COUNTRYCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_RESIDENCE_COUNTRYCODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_RESIDENCE_COUNTRYCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_TYPE
        {
            get
            {
                return _MEMBER_TYPE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_TYPE");
                _MEMBER_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_TYPE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_TYPE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_FOREIGN
        {
            get
            {
                return _MEMBER_FOREIGN;
            }
            set
            {
                ReportPropertyChanging("MEMBER_FOREIGN");
                _MEMBER_FOREIGN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_FOREIGN");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_FOREIGN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_FOREIGN_ADD
        {
            get
            {
                return _MEMBER_FOREIGN_ADD;
            }
            set
            {
                ReportPropertyChanging("MEMBER_FOREIGN_ADD");
                _MEMBER_FOREIGN_ADD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_FOREIGN_ADD");
            }
        }
        private global::System.String _MEMBER_FOREIGN_ADD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_BANK_CODE
        {
            get
            {
                return _MEMBER_BANK_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_BANK_CODE");
                _MEMBER_BANK_CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_BANK_CODE");
            }
        }
        private global::System.String _MEMBER_BANK_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_BANK_NAME
        {
            get
            {
                return _MEMBER_BANK_NAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_BANK_NAME");
                _MEMBER_BANK_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_BANK_NAME");
            }
        }
        private global::System.String _MEMBER_BANK_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_BANK_ACCOUNT
        {
            get
            {
                return _MEMBER_BANK_ACCOUNT;
            }
            set
            {
                ReportPropertyChanging("MEMBER_BANK_ACCOUNT");
                _MEMBER_BANK_ACCOUNT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_BANK_ACCOUNT");
            }
        }
        private global::System.String _MEMBER_BANK_ACCOUNT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_BANK_ADDRESS
        {
            get
            {
                return _MEMBER_BANK_ADDRESS;
            }
            set
            {
                ReportPropertyChanging("MEMBER_BANK_ADDRESS");
                _MEMBER_BANK_ADDRESS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_BANK_ADDRESS");
            }
        }
        private global::System.String _MEMBER_BANK_ADDRESS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_TAXCODE
        {
            get
            {
                return _MEMBER_TAXCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_TAXCODE");
                _MEMBER_TAXCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_TAXCODE");
            }
        }
        private global::System.String _MEMBER_TAXCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_OKPO
        {
            get
            {
                return _MEMBER_OKPO;
            }
            set
            {
                ReportPropertyChanging("MEMBER_OKPO");
                _MEMBER_OKPO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_OKPO");
            }
        }
        private global::System.String _MEMBER_OKPO;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_OKED
        {
            get
            {
                return _MEMBER_OKED;
            }
            set
            {
                ReportPropertyChanging("MEMBER_OKED");
                _MEMBER_OKED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_OKED");
            }
        }
        private global::System.String _MEMBER_OKED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_MAINCODE
        {
            get
            {
                return _MEMBER_MAINCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_MAINCODE");
                _MEMBER_MAINCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_MAINCODE");
            }
        }
        private global::System.String _MEMBER_MAINCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_PHONE
        {
            get
            {
                return _MEMBER_PHONE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_PHONE");
                _MEMBER_PHONE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_PHONE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_PHONE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_EMAIL
        {
            get
            {
                return _MEMBER_EMAIL;
            }
            set
            {
                ReportPropertyChanging("MEMBER_EMAIL");
                _MEMBER_EMAIL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_EMAIL");
            }
        }
        private global::System.String _MEMBER_EMAIL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_COUNRYCODE
        {
            get
            {
                return _MEMBER_REG_COUNRYCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_COUNRYCODE");
                _MEMBER_REG_COUNRYCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_COUNRYCODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_COUNRYCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_REG_AREA
        {
            get
            {
                return _MEMBER_REG_AREA;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_AREA");
                _MEMBER_REG_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_REG_AREA");
            }
        }
        private global::System.String _MEMBER_REG_AREA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_REG_REGION
        {
            get
            {
                return _MEMBER_REG_REGION;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_REGION");
                _MEMBER_REG_REGION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_REG_REGION");
            }
        }
        private global::System.String _MEMBER_REG_REGION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_REG_SITY
        {
            get
            {
                return _MEMBER_REG_SITY;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_SITY");
                _MEMBER_REG_SITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_REG_SITY");
            }
        }
        private global::System.String _MEMBER_REG_SITY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_REG_STREET
        {
            get
            {
                return _MEMBER_REG_STREET;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_STREET");
                _MEMBER_REG_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_REG_STREET");
            }
        }
        private global::System.String _MEMBER_REG_STREET;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_REG_HOUSE
        {
            get
            {
                return _MEMBER_REG_HOUSE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_HOUSE");
                _MEMBER_REG_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_REG_HOUSE");
            }
        }
        private global::System.String _MEMBER_REG_HOUSE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_REG_OFFICE
        {
            get
            {
                return _MEMBER_REG_OFFICE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_OFFICE");
                _MEMBER_REG_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_REG_OFFICE");
            }
        }
        private global::System.String _MEMBER_REG_OFFICE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_POSTCODE
        {
            get
            {
                return _MEMBER_REG_POSTCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_POSTCODE");
                _MEMBER_REG_POSTCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_POSTCODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_POSTCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_COUNRYCODE
        {
            get
            {
                return _MEMBER_SEAT_COUNRYCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_COUNRYCODE");
                _MEMBER_SEAT_COUNRYCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_COUNRYCODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_COUNRYCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_AREA
        {
            get
            {
                return _MEMBER_SEAT_AREA;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_AREA");
                _MEMBER_SEAT_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_SEAT_AREA");
            }
        }
        private global::System.String _MEMBER_SEAT_AREA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_REGION
        {
            get
            {
                return _MEMBER_SEAT_REGION;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_REGION");
                _MEMBER_SEAT_REGION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_SEAT_REGION");
            }
        }
        private global::System.String _MEMBER_SEAT_REGION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_SITY
        {
            get
            {
                return _MEMBER_SEAT_SITY;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_SITY");
                _MEMBER_SEAT_SITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_SEAT_SITY");
            }
        }
        private global::System.String _MEMBER_SEAT_SITY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_STREET
        {
            get
            {
                return _MEMBER_SEAT_STREET;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_STREET");
                _MEMBER_SEAT_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_SEAT_STREET");
            }
        }
        private global::System.String _MEMBER_SEAT_STREET;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_HOUSE
        {
            get
            {
                return _MEMBER_SEAT_HOUSE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_HOUSE");
                _MEMBER_SEAT_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_SEAT_HOUSE");
            }
        }
        private global::System.String _MEMBER_SEAT_HOUSE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_OFFICE
        {
            get
            {
                return _MEMBER_SEAT_OFFICE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_OFFICE");
                _MEMBER_SEAT_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_SEAT_OFFICE");
            }
        }
        private global::System.String _MEMBER_SEAT_OFFICE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_POSTCODE
        {
            get
            {
                return _MEMBER_SEAT_POSTCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_POSTCODE");
                _MEMBER_SEAT_POSTCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_POSTCODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_POSTCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_COMMENTS
        {
            get
            {
                return _MEMBER_COMMENTS;
            }
            set
            {
                ReportPropertyChanging("MEMBER_COMMENTS");
                _MEMBER_COMMENTS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_COMMENTS");
            }
        }
        private global::System.String _MEMBER_COMMENTS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_UR_NAME
        {
            get
            {
                return _MEMBER_UR_NAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_NAME");
                _MEMBER_UR_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_UR_NAME");
            }
        }
        private global::System.String _MEMBER_UR_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_NAME
        {
            get
            {
                return _MEMBER_UR_FISTHEAD_NAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_FISTHEAD_NAME");
                _MEMBER_UR_FISTHEAD_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_UR_FISTHEAD_NAME");
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_SECONDNAME
        {
            get
            {
                return _MEMBER_AC_SECONDNAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_SECONDNAME");
                _MEMBER_AC_SECONDNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_SECONDNAME");
            }
        }
        private global::System.String _MEMBER_AC_SECONDNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_FIRSTNAME
        {
            get
            {
                return _MEMBER_AC_FIRSTNAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_FIRSTNAME");
                _MEMBER_AC_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_FIRSTNAME");
            }
        }
        private global::System.String _MEMBER_AC_FIRSTNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_MIDDLENAME
        {
            get
            {
                return _MEMBER_AC_MIDDLENAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_MIDDLENAME");
                _MEMBER_AC_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_MIDDLENAME");
            }
        }
        private global::System.String _MEMBER_AC_MIDDLENAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_AC_DOC_TYPECODE
        {
            get
            {
                return _MEMBER_AC_DOC_TYPECODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_DOC_TYPECODE");
                _MEMBER_AC_DOC_TYPECODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_AC_DOC_TYPECODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_AC_DOC_TYPECODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_DOC_NUMBER
        {
            get
            {
                return _MEMBER_AC_DOC_NUMBER;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_DOC_NUMBER");
                _MEMBER_AC_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_DOC_NUMBER");
            }
        }
        private global::System.String _MEMBER_AC_DOC_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_DOC_SERIES
        {
            get
            {
                return _MEMBER_AC_DOC_SERIES;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_DOC_SERIES");
                _MEMBER_AC_DOC_SERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_DOC_SERIES");
            }
        }
        private global::System.String _MEMBER_AC_DOC_SERIES;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_DOC_WHOM
        {
            get
            {
                return _MEMBER_AC_DOC_WHOM;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_DOC_WHOM");
                _MEMBER_AC_DOC_WHOM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_DOC_WHOM");
            }
        }
        private global::System.String _MEMBER_AC_DOC_WHOM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MEMBER_AC_DOC_DATE
        {
            get
            {
                return _MEMBER_AC_DOC_DATE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_DOC_DATE");
                _MEMBER_AC_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_AC_DOC_DATE");
            }
        }
        private Nullable<global::System.DateTime> _MEMBER_AC_DOC_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MEMBER_AC_BIRTH_DATE
        {
            get
            {
                return _MEMBER_AC_BIRTH_DATE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_BIRTH_DATE");
                _MEMBER_AC_BIRTH_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_AC_BIRTH_DATE");
            }
        }
        private Nullable<global::System.DateTime> _MEMBER_AC_BIRTH_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_AC_BIRTH_PLACE
        {
            get
            {
                return _MEMBER_AC_BIRTH_PLACE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_AC_BIRTH_PLACE");
                _MEMBER_AC_BIRTH_PLACE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_AC_BIRTH_PLACE");
            }
        }
        private global::System.String _MEMBER_AC_BIRTH_PLACE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_UR_FOUNDERS_COUNT
        {
            get
            {
                return _MEMBER_UR_FOUNDERS_COUNT;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_FOUNDERS_COUNT");
                _MEMBER_UR_FOUNDERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_UR_FOUNDERS_COUNT");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_UR_FOUNDERS_COUNT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_ISCLIENT
        {
            get
            {
                return _MEMBER_ISCLIENT;
            }
            set
            {
                ReportPropertyChanging("MEMBER_ISCLIENT");
                _MEMBER_ISCLIENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_ISCLIENT");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_ISCLIENT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_ISNOTNAMED
        {
            get
            {
                return _MEMBER_ISNOTNAMED;
            }
            set
            {
                ReportPropertyChanging("MEMBER_ISNOTNAMED");
                _MEMBER_ISNOTNAMED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_ISNOTNAMED");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_ISNOTNAMED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_MEMBERCODE
        {
            get
            {
                return _MEMBER_MEMBERCODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_MEMBERCODE");
                _MEMBER_MEMBERCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_MEMBERCODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_MEMBERCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_AREA_CODE
        {
            get
            {
                return _MEMBER_REG_AREA_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_AREA_CODE");
                _MEMBER_REG_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_AREA_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_AREA_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_REGION_CODE
        {
            get
            {
                return _MEMBER_REG_REGION_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_REGION_CODE");
                _MEMBER_REG_REGION_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_REGION_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_REGION_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_SITY_CODE
        {
            get
            {
                return _MEMBER_REG_SITY_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_SITY_CODE");
                _MEMBER_REG_SITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_SITY_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_SITY_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_STREET_CODE
        {
            get
            {
                return _MEMBER_REG_STREET_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_STREET_CODE");
                _MEMBER_REG_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_STREET_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_STREET_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_HOUSE_CODE
        {
            get
            {
                return _MEMBER_REG_HOUSE_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_HOUSE_CODE");
                _MEMBER_REG_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_HOUSE_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_HOUSE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_REG_OFFICE_CODE
        {
            get
            {
                return _MEMBER_REG_OFFICE_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_REG_OFFICE_CODE");
                _MEMBER_REG_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_REG_OFFICE_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_OFFICE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_AREA_CODE
        {
            get
            {
                return _MEMBER_SEAT_AREA_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_AREA_CODE");
                _MEMBER_SEAT_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_AREA_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_AREA_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_REGION_CODE
        {
            get
            {
                return _MEMBER_SEAT_REGION_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_REGION_CODE");
                _MEMBER_SEAT_REGION_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_REGION_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_REGION_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_SITY_CODE
        {
            get
            {
                return _MEMBER_SEAT_SITY_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_SITY_CODE");
                _MEMBER_SEAT_SITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_SITY_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_SITY_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_STREET_CODE
        {
            get
            {
                return _MEMBER_SEAT_STREET_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_STREET_CODE");
                _MEMBER_SEAT_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_STREET_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_STREET_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_HOUSE_CODE
        {
            get
            {
                return _MEMBER_SEAT_HOUSE_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_HOUSE_CODE");
                _MEMBER_SEAT_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_HOUSE_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_HOUSE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_SEAT_OFFICE_CODE
        {
            get
            {
                return _MEMBER_SEAT_OFFICE_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_SEAT_OFFICE_CODE");
                _MEMBER_SEAT_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_SEAT_OFFICE_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_OFFICE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_UR_OPF_CODE
        {
            get
            {
                return _MEMBER_UR_OPF_CODE;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_OPF_CODE");
                _MEMBER_UR_OPF_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_UR_OPF_CODE");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_UR_OPF_CODE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_SECONDNAME
        {
            get
            {
                return _MEMBER_UR_FISTHEAD_SECONDNAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_FISTHEAD_SECONDNAME");
                _MEMBER_UR_FISTHEAD_SECONDNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_UR_FISTHEAD_SECONDNAME");
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_SECONDNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_FIRSTNAME
        {
            get
            {
                return _MEMBER_UR_FISTHEAD_FIRSTNAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_FISTHEAD_FIRSTNAME");
                _MEMBER_UR_FISTHEAD_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_UR_FISTHEAD_FIRSTNAME");
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_FIRSTNAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_MIDDLENAME
        {
            get
            {
                return _MEMBER_UR_FISTHEAD_MIDDLENAME;
            }
            set
            {
                ReportPropertyChanging("MEMBER_UR_FISTHEAD_MIDDLENAME");
                _MEMBER_UR_FISTHEAD_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_UR_FISTHEAD_MIDDLENAME");
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_MIDDLENAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MONEY_TRANS_SYS
        {
            get
            {
                return _MONEY_TRANS_SYS;
            }
            set
            {
                ReportPropertyChanging("MONEY_TRANS_SYS");
                _MONEY_TRANS_SYS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MONEY_TRANS_SYS");
            }
        }
        private Nullable<global::System.Decimal> _MONEY_TRANS_SYS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MEMBER_BANK_CITY
        {
            get
            {
                return _MEMBER_BANK_CITY;
            }
            set
            {
                ReportPropertyChanging("MEMBER_BANK_CITY");
                _MEMBER_BANK_CITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MEMBER_BANK_CITY");
            }
        }
        private global::System.String _MEMBER_BANK_CITY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MEMBER_BANK_OFFSHORE_ADDR
        {
            get
            {
                return _MEMBER_BANK_OFFSHORE_ADDR;
            }
            set
            {
                ReportPropertyChanging("MEMBER_BANK_OFFSHORE_ADDR");
                _MEMBER_BANK_OFFSHORE_ADDR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEMBER_BANK_OFFSHORE_ADDR");
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_BANK_OFFSHORE_ADDR;
    
    
    }

    #endregion
    
}
