#pragma warning disable 1591

using System;

namespace DALDATIX.Core.DAL.EF.FM1
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_MEMB")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MESS_OFM_ANNOUNCE_MEMB : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_MEMB object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="mEMBER_ID">Initial value of the MEMBER_ID property.</param>
        public static MESS_OFM_ANNOUNCE_MEMB CreateMESS_OFM_ANNOUNCE_MEMB(global::System.Decimal mESS_OFM_ID, global::System.Decimal mEMBER_ID)
        {
            MESS_OFM_ANNOUNCE_MEMB mESS_OFM_ANNOUNCE_MEMB = new MESS_OFM_ANNOUNCE_MEMB();
            mESS_OFM_ANNOUNCE_MEMB.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_ANNOUNCE_MEMB.MEMBER_ID = mEMBER_ID;
            return mESS_OFM_ANNOUNCE_MEMB;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return this._MESS_OFM_ID;
            }
            set
            {
                if (this._MESS_OFM_ID != value)
                {
                    this.MESS_OFM_IDChanging(value);
                    this.ReportPropertyChanging("MESS_OFM_ID");
                    this._MESS_OFM_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_OFM_ID");
                    this.MESS_OFM_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
        partial void MESS_OFM_IDChanging(global::System.Decimal value);
        partial void MESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal MEMBER_ID
        {
            get
            {
                return this._MEMBER_ID;
            }
            set
            {
                if (this._MEMBER_ID != value)
                {
                    this.MEMBER_IDChanging(value);
                    this.ReportPropertyChanging("MEMBER_ID");
                    this._MEMBER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MEMBER_ID");
                    this.MEMBER_IDChanged();
                }
            }
        }
        private global::System.Decimal _MEMBER_ID;
        partial void MEMBER_IDChanging(global::System.Decimal value);
        partial void MEMBER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_KIND
        {
            get
            {
                return this._MEMBER_KIND;
            }
            set
            {
                this.MEMBER_KINDChanging(value);
                this.ReportPropertyChanging("MEMBER_KIND");
                this._MEMBER_KIND = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_KIND");
                this.MEMBER_KINDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_KIND;
        partial void MEMBER_KINDChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_KINDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_ROLE
        {
            get
            {
                return this._MEMBER_ROLE;
            }
            set
            {
                this.MEMBER_ROLEChanging(value);
                this.ReportPropertyChanging("MEMBER_ROLE");
                this._MEMBER_ROLE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_ROLE");
                this.MEMBER_ROLEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_ROLE;
        partial void MEMBER_ROLEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_ROLEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_RESIDENCE
        {
            get
            {
                return this._MEMBER_RESIDENCE;
            }
            set
            {
                this.MEMBER_RESIDENCEChanging(value);
                this.ReportPropertyChanging("MEMBER_RESIDENCE");
                this._MEMBER_RESIDENCE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_RESIDENCE");
                this.MEMBER_RESIDENCEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_RESIDENCE;
        partial void MEMBER_RESIDENCEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_RESIDENCEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_RESIDENCE_COUNTRYCODE
        {
            get
            {
                return this._MEMBER_RESIDENCE_COUNTRYCODE;
            }
            set
            {
                this.MEMBER_RESIDENCE_COUNTRYCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_RESIDENCE_COUNTRYCODE");
                this._MEMBER_RESIDENCE_COUNTRYCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_RESIDENCE_COUNTRYCODE");
                this.MEMBER_RESIDENCE_COUNTRYCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_RESIDENCE_COUNTRYCODE;
        partial void MEMBER_RESIDENCE_COUNTRYCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_RESIDENCE_COUNTRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_TYPE
        {
            get
            {
                return this._MEMBER_TYPE;
            }
            set
            {
                this.MEMBER_TYPEChanging(value);
                this.ReportPropertyChanging("MEMBER_TYPE");
                this._MEMBER_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_TYPE");
                this.MEMBER_TYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_TYPE;
        partial void MEMBER_TYPEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_FOREIGN
        {
            get
            {
                return this._MEMBER_FOREIGN;
            }
            set
            {
                this.MEMBER_FOREIGNChanging(value);
                this.ReportPropertyChanging("MEMBER_FOREIGN");
                this._MEMBER_FOREIGN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_FOREIGN");
                this.MEMBER_FOREIGNChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_FOREIGN;
        partial void MEMBER_FOREIGNChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_FOREIGNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_FOREIGN_ADD
        {
            get
            {
                return this._MEMBER_FOREIGN_ADD;
            }
            set
            {
                this.MEMBER_FOREIGN_ADDChanging(value);
                this.ReportPropertyChanging("MEMBER_FOREIGN_ADD");
                this._MEMBER_FOREIGN_ADD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_FOREIGN_ADD");
                this.MEMBER_FOREIGN_ADDChanged();
            }
        }
        private global::System.String _MEMBER_FOREIGN_ADD;
        partial void MEMBER_FOREIGN_ADDChanging(global::System.String value);
        partial void MEMBER_FOREIGN_ADDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_BANK_CODE
        {
            get
            {
                return this._MEMBER_BANK_CODE;
            }
            set
            {
                this.MEMBER_BANK_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_CODE");
                this._MEMBER_BANK_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_BANK_CODE");
                this.MEMBER_BANK_CODEChanged();
            }
        }
        private global::System.String _MEMBER_BANK_CODE;
        partial void MEMBER_BANK_CODEChanging(global::System.String value);
        partial void MEMBER_BANK_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_BANK_NAME
        {
            get
            {
                return this._MEMBER_BANK_NAME;
            }
            set
            {
                this.MEMBER_BANK_NAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_NAME");
                this._MEMBER_BANK_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_BANK_NAME");
                this.MEMBER_BANK_NAMEChanged();
            }
        }
        private global::System.String _MEMBER_BANK_NAME;
        partial void MEMBER_BANK_NAMEChanging(global::System.String value);
        partial void MEMBER_BANK_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_BANK_ACCOUNT
        {
            get
            {
                return this._MEMBER_BANK_ACCOUNT;
            }
            set
            {
                this.MEMBER_BANK_ACCOUNTChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_ACCOUNT");
                this._MEMBER_BANK_ACCOUNT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_BANK_ACCOUNT");
                this.MEMBER_BANK_ACCOUNTChanged();
            }
        }
        private global::System.String _MEMBER_BANK_ACCOUNT;
        partial void MEMBER_BANK_ACCOUNTChanging(global::System.String value);
        partial void MEMBER_BANK_ACCOUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_BANK_ADDRESS
        {
            get
            {
                return this._MEMBER_BANK_ADDRESS;
            }
            set
            {
                this.MEMBER_BANK_ADDRESSChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_ADDRESS");
                this._MEMBER_BANK_ADDRESS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_BANK_ADDRESS");
                this.MEMBER_BANK_ADDRESSChanged();
            }
        }
        private global::System.String _MEMBER_BANK_ADDRESS;
        partial void MEMBER_BANK_ADDRESSChanging(global::System.String value);
        partial void MEMBER_BANK_ADDRESSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_OKED
        {
            get
            {
                return this._MEMBER_OKED;
            }
            set
            {
                this.MEMBER_OKEDChanging(value);
                this.ReportPropertyChanging("MEMBER_OKED");
                this._MEMBER_OKED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_OKED");
                this.MEMBER_OKEDChanged();
            }
        }
        private global::System.String _MEMBER_OKED;
        partial void MEMBER_OKEDChanging(global::System.String value);
        partial void MEMBER_OKEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_PHONE
        {
            get
            {
                return this._MEMBER_PHONE;
            }
            set
            {
                this.MEMBER_PHONEChanging(value);
                this.ReportPropertyChanging("MEMBER_PHONE");
                this._MEMBER_PHONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_PHONE");
                this.MEMBER_PHONEChanged();
            }
        }
        private global::System.String _MEMBER_PHONE;
        partial void MEMBER_PHONEChanging(global::System.String value);
        partial void MEMBER_PHONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_EMAIL
        {
            get
            {
                return this._MEMBER_EMAIL;
            }
            set
            {
                this.MEMBER_EMAILChanging(value);
                this.ReportPropertyChanging("MEMBER_EMAIL");
                this._MEMBER_EMAIL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_EMAIL");
                this.MEMBER_EMAILChanged();
            }
        }
        private global::System.String _MEMBER_EMAIL;
        partial void MEMBER_EMAILChanging(global::System.String value);
        partial void MEMBER_EMAILChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_COUNRYCODE
        {
            get
            {
                return this._MEMBER_REG_COUNRYCODE;
            }
            set
            {
                this.MEMBER_REG_COUNRYCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_COUNRYCODE");
                this._MEMBER_REG_COUNRYCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_COUNRYCODE");
                this.MEMBER_REG_COUNRYCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_COUNRYCODE;
        partial void MEMBER_REG_COUNRYCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_COUNRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_REG_AREA
        {
            get
            {
                return this._MEMBER_REG_AREA;
            }
            set
            {
                this.MEMBER_REG_AREAChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_AREA");
                this._MEMBER_REG_AREA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_REG_AREA");
                this.MEMBER_REG_AREAChanged();
            }
        }
        private global::System.String _MEMBER_REG_AREA;
        partial void MEMBER_REG_AREAChanging(global::System.String value);
        partial void MEMBER_REG_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_REG_REGION
        {
            get
            {
                return this._MEMBER_REG_REGION;
            }
            set
            {
                this.MEMBER_REG_REGIONChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_REGION");
                this._MEMBER_REG_REGION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_REG_REGION");
                this.MEMBER_REG_REGIONChanged();
            }
        }
        private global::System.String _MEMBER_REG_REGION;
        partial void MEMBER_REG_REGIONChanging(global::System.String value);
        partial void MEMBER_REG_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_REG_SITY
        {
            get
            {
                return this._MEMBER_REG_SITY;
            }
            set
            {
                this.MEMBER_REG_SITYChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_SITY");
                this._MEMBER_REG_SITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_REG_SITY");
                this.MEMBER_REG_SITYChanged();
            }
        }
        private global::System.String _MEMBER_REG_SITY;
        partial void MEMBER_REG_SITYChanging(global::System.String value);
        partial void MEMBER_REG_SITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_REG_STREET
        {
            get
            {
                return this._MEMBER_REG_STREET;
            }
            set
            {
                this.MEMBER_REG_STREETChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_STREET");
                this._MEMBER_REG_STREET = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_REG_STREET");
                this.MEMBER_REG_STREETChanged();
            }
        }
        private global::System.String _MEMBER_REG_STREET;
        partial void MEMBER_REG_STREETChanging(global::System.String value);
        partial void MEMBER_REG_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_REG_HOUSE
        {
            get
            {
                return this._MEMBER_REG_HOUSE;
            }
            set
            {
                this.MEMBER_REG_HOUSEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_HOUSE");
                this._MEMBER_REG_HOUSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_REG_HOUSE");
                this.MEMBER_REG_HOUSEChanged();
            }
        }
        private global::System.String _MEMBER_REG_HOUSE;
        partial void MEMBER_REG_HOUSEChanging(global::System.String value);
        partial void MEMBER_REG_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_REG_OFFICE
        {
            get
            {
                return this._MEMBER_REG_OFFICE;
            }
            set
            {
                this.MEMBER_REG_OFFICEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_OFFICE");
                this._MEMBER_REG_OFFICE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_REG_OFFICE");
                this.MEMBER_REG_OFFICEChanged();
            }
        }
        private global::System.String _MEMBER_REG_OFFICE;
        partial void MEMBER_REG_OFFICEChanging(global::System.String value);
        partial void MEMBER_REG_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_POSTCODE
        {
            get
            {
                return this._MEMBER_REG_POSTCODE;
            }
            set
            {
                this.MEMBER_REG_POSTCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_POSTCODE");
                this._MEMBER_REG_POSTCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_POSTCODE");
                this.MEMBER_REG_POSTCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_POSTCODE;
        partial void MEMBER_REG_POSTCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_POSTCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_COUNRYCODE
        {
            get
            {
                return this._MEMBER_SEAT_COUNRYCODE;
            }
            set
            {
                this.MEMBER_SEAT_COUNRYCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_COUNRYCODE");
                this._MEMBER_SEAT_COUNRYCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_COUNRYCODE");
                this.MEMBER_SEAT_COUNRYCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_COUNRYCODE;
        partial void MEMBER_SEAT_COUNRYCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_COUNRYCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_AREA
        {
            get
            {
                return this._MEMBER_SEAT_AREA;
            }
            set
            {
                this.MEMBER_SEAT_AREAChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_AREA");
                this._MEMBER_SEAT_AREA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_SEAT_AREA");
                this.MEMBER_SEAT_AREAChanged();
            }
        }
        private global::System.String _MEMBER_SEAT_AREA;
        partial void MEMBER_SEAT_AREAChanging(global::System.String value);
        partial void MEMBER_SEAT_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_SEAT_REGION
        {
            get
            {
                return this._MEMBER_SEAT_REGION;
            }
            set
            {
                this.MEMBER_SEAT_REGIONChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_REGION");
                this._MEMBER_SEAT_REGION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_SEAT_REGION");
                this.MEMBER_SEAT_REGIONChanged();
            }
        }
        private global::System.String _MEMBER_SEAT_REGION;
        partial void MEMBER_SEAT_REGIONChanging(global::System.String value);
        partial void MEMBER_SEAT_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_SITY
        {
            get
            {
                return this._MEMBER_SEAT_SITY;
            }
            set
            {
                this.MEMBER_SEAT_SITYChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_SITY");
                this._MEMBER_SEAT_SITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_SEAT_SITY");
                this.MEMBER_SEAT_SITYChanged();
            }
        }
        private global::System.String _MEMBER_SEAT_SITY;
        partial void MEMBER_SEAT_SITYChanging(global::System.String value);
        partial void MEMBER_SEAT_SITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_SEAT_STREET
        {
            get
            {
                return this._MEMBER_SEAT_STREET;
            }
            set
            {
                this.MEMBER_SEAT_STREETChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_STREET");
                this._MEMBER_SEAT_STREET = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_SEAT_STREET");
                this.MEMBER_SEAT_STREETChanged();
            }
        }
        private global::System.String _MEMBER_SEAT_STREET;
        partial void MEMBER_SEAT_STREETChanging(global::System.String value);
        partial void MEMBER_SEAT_STREETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_HOUSE
        {
            get
            {
                return this._MEMBER_SEAT_HOUSE;
            }
            set
            {
                this.MEMBER_SEAT_HOUSEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_HOUSE");
                this._MEMBER_SEAT_HOUSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_SEAT_HOUSE");
                this.MEMBER_SEAT_HOUSEChanged();
            }
        }
        private global::System.String _MEMBER_SEAT_HOUSE;
        partial void MEMBER_SEAT_HOUSEChanging(global::System.String value);
        partial void MEMBER_SEAT_HOUSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_SEAT_OFFICE
        {
            get
            {
                return this._MEMBER_SEAT_OFFICE;
            }
            set
            {
                this.MEMBER_SEAT_OFFICEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_OFFICE");
                this._MEMBER_SEAT_OFFICE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_SEAT_OFFICE");
                this.MEMBER_SEAT_OFFICEChanged();
            }
        }
        private global::System.String _MEMBER_SEAT_OFFICE;
        partial void MEMBER_SEAT_OFFICEChanging(global::System.String value);
        partial void MEMBER_SEAT_OFFICEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_POSTCODE
        {
            get
            {
                return this._MEMBER_SEAT_POSTCODE;
            }
            set
            {
                this.MEMBER_SEAT_POSTCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_POSTCODE");
                this._MEMBER_SEAT_POSTCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_POSTCODE");
                this.MEMBER_SEAT_POSTCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_POSTCODE;
        partial void MEMBER_SEAT_POSTCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_POSTCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_COMMENTS
        {
            get
            {
                return this._MEMBER_COMMENTS;
            }
            set
            {
                this.MEMBER_COMMENTSChanging(value);
                this.ReportPropertyChanging("MEMBER_COMMENTS");
                this._MEMBER_COMMENTS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_COMMENTS");
                this.MEMBER_COMMENTSChanged();
            }
        }
        private global::System.String _MEMBER_COMMENTS;
        partial void MEMBER_COMMENTSChanging(global::System.String value);
        partial void MEMBER_COMMENTSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_UR_NAME
        {
            get
            {
                return this._MEMBER_UR_NAME;
            }
            set
            {
                this.MEMBER_UR_NAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_UR_NAME");
                this._MEMBER_UR_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_UR_NAME");
                this.MEMBER_UR_NAMEChanged();
            }
        }
        private global::System.String _MEMBER_UR_NAME;
        partial void MEMBER_UR_NAMEChanging(global::System.String value);
        partial void MEMBER_UR_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_UR_FISTHEAD_NAME
        {
            get
            {
                return this._MEMBER_UR_FISTHEAD_NAME;
            }
            set
            {
                this.MEMBER_UR_FISTHEAD_NAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_UR_FISTHEAD_NAME");
                this._MEMBER_UR_FISTHEAD_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_UR_FISTHEAD_NAME");
                this.MEMBER_UR_FISTHEAD_NAMEChanged();
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_NAME;
        partial void MEMBER_UR_FISTHEAD_NAMEChanging(global::System.String value);
        partial void MEMBER_UR_FISTHEAD_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_AC_SECONDNAME
        {
            get
            {
                return this._MEMBER_AC_SECONDNAME;
            }
            set
            {
                this.MEMBER_AC_SECONDNAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_SECONDNAME");
                this._MEMBER_AC_SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_SECONDNAME");
                this.MEMBER_AC_SECONDNAMEChanged();
            }
        }
        private global::System.String _MEMBER_AC_SECONDNAME;
        partial void MEMBER_AC_SECONDNAMEChanging(global::System.String value);
        partial void MEMBER_AC_SECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_AC_FIRSTNAME
        {
            get
            {
                return this._MEMBER_AC_FIRSTNAME;
            }
            set
            {
                this.MEMBER_AC_FIRSTNAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_FIRSTNAME");
                this._MEMBER_AC_FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_FIRSTNAME");
                this.MEMBER_AC_FIRSTNAMEChanged();
            }
        }
        private global::System.String _MEMBER_AC_FIRSTNAME;
        partial void MEMBER_AC_FIRSTNAMEChanging(global::System.String value);
        partial void MEMBER_AC_FIRSTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_AC_MIDDLENAME
        {
            get
            {
                return this._MEMBER_AC_MIDDLENAME;
            }
            set
            {
                this.MEMBER_AC_MIDDLENAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_MIDDLENAME");
                this._MEMBER_AC_MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_MIDDLENAME");
                this.MEMBER_AC_MIDDLENAMEChanged();
            }
        }
        private global::System.String _MEMBER_AC_MIDDLENAME;
        partial void MEMBER_AC_MIDDLENAMEChanging(global::System.String value);
        partial void MEMBER_AC_MIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_AC_DOC_TYPECODE
        {
            get
            {
                return this._MEMBER_AC_DOC_TYPECODE;
            }
            set
            {
                this.MEMBER_AC_DOC_TYPECODEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_DOC_TYPECODE");
                this._MEMBER_AC_DOC_TYPECODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_AC_DOC_TYPECODE");
                this.MEMBER_AC_DOC_TYPECODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_AC_DOC_TYPECODE;
        partial void MEMBER_AC_DOC_TYPECODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_AC_DOC_TYPECODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_AC_DOC_SERIES
        {
            get
            {
                return this._MEMBER_AC_DOC_SERIES;
            }
            set
            {
                this.MEMBER_AC_DOC_SERIESChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_DOC_SERIES");
                this._MEMBER_AC_DOC_SERIES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_DOC_SERIES");
                this.MEMBER_AC_DOC_SERIESChanged();
            }
        }
        private global::System.String _MEMBER_AC_DOC_SERIES;
        partial void MEMBER_AC_DOC_SERIESChanging(global::System.String value);
        partial void MEMBER_AC_DOC_SERIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_AC_DOC_WHOM
        {
            get
            {
                return this._MEMBER_AC_DOC_WHOM;
            }
            set
            {
                this.MEMBER_AC_DOC_WHOMChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_DOC_WHOM");
                this._MEMBER_AC_DOC_WHOM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_DOC_WHOM");
                this.MEMBER_AC_DOC_WHOMChanged();
            }
        }
        private global::System.String _MEMBER_AC_DOC_WHOM;
        partial void MEMBER_AC_DOC_WHOMChanging(global::System.String value);
        partial void MEMBER_AC_DOC_WHOMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> MEMBER_AC_DOC_DATE
        {
            get
            {
                return this._MEMBER_AC_DOC_DATE;
            }
            set
            {
                this.MEMBER_AC_DOC_DATEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_DOC_DATE");
                this._MEMBER_AC_DOC_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_AC_DOC_DATE");
                this.MEMBER_AC_DOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MEMBER_AC_DOC_DATE;
        partial void MEMBER_AC_DOC_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void MEMBER_AC_DOC_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> MEMBER_AC_BIRTH_DATE
        {
            get
            {
                return this._MEMBER_AC_BIRTH_DATE;
            }
            set
            {
                this.MEMBER_AC_BIRTH_DATEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_BIRTH_DATE");
                this._MEMBER_AC_BIRTH_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_AC_BIRTH_DATE");
                this.MEMBER_AC_BIRTH_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MEMBER_AC_BIRTH_DATE;
        partial void MEMBER_AC_BIRTH_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void MEMBER_AC_BIRTH_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_AC_BIRTH_PLACE
        {
            get
            {
                return this._MEMBER_AC_BIRTH_PLACE;
            }
            set
            {
                this.MEMBER_AC_BIRTH_PLACEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_BIRTH_PLACE");
                this._MEMBER_AC_BIRTH_PLACE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_BIRTH_PLACE");
                this.MEMBER_AC_BIRTH_PLACEChanged();
            }
        }
        private global::System.String _MEMBER_AC_BIRTH_PLACE;
        partial void MEMBER_AC_BIRTH_PLACEChanging(global::System.String value);
        partial void MEMBER_AC_BIRTH_PLACEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_TAXCODE
        {
            get
            {
                return this._MEMBER_TAXCODE;
            }
            set
            {
                this.MEMBER_TAXCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_TAXCODE");
                this._MEMBER_TAXCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_TAXCODE");
                this.MEMBER_TAXCODEChanged();
            }
        }
        private global::System.String _MEMBER_TAXCODE;
        partial void MEMBER_TAXCODEChanging(global::System.String value);
        partial void MEMBER_TAXCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_OKPO
        {
            get
            {
                return this._MEMBER_OKPO;
            }
            set
            {
                this.MEMBER_OKPOChanging(value);
                this.ReportPropertyChanging("MEMBER_OKPO");
                this._MEMBER_OKPO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_OKPO");
                this.MEMBER_OKPOChanged();
            }
        }
        private global::System.String _MEMBER_OKPO;
        partial void MEMBER_OKPOChanging(global::System.String value);
        partial void MEMBER_OKPOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_MAINCODE
        {
            get
            {
                return this._MEMBER_MAINCODE;
            }
            set
            {
                this.MEMBER_MAINCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_MAINCODE");
                this._MEMBER_MAINCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_MAINCODE");
                this.MEMBER_MAINCODEChanged();
            }
        }
        private global::System.String _MEMBER_MAINCODE;
        partial void MEMBER_MAINCODEChanging(global::System.String value);
        partial void MEMBER_MAINCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_AC_DOC_NUMBER
        {
            get
            {
                return this._MEMBER_AC_DOC_NUMBER;
            }
            set
            {
                this.MEMBER_AC_DOC_NUMBERChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_DOC_NUMBER");
                this._MEMBER_AC_DOC_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_DOC_NUMBER");
                this.MEMBER_AC_DOC_NUMBERChanged();
            }
        }
        private global::System.String _MEMBER_AC_DOC_NUMBER;
        partial void MEMBER_AC_DOC_NUMBERChanging(global::System.String value);
        partial void MEMBER_AC_DOC_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_ISCLIENT
        {
            get
            {
                return this._MEMBER_ISCLIENT;
            }
            set
            {
                this.MEMBER_ISCLIENTChanging(value);
                this.ReportPropertyChanging("MEMBER_ISCLIENT");
                this._MEMBER_ISCLIENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_ISCLIENT");
                this.MEMBER_ISCLIENTChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_ISCLIENT;
        partial void MEMBER_ISCLIENTChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_ISCLIENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_ISNOTNAMED
        {
            get
            {
                return this._MEMBER_ISNOTNAMED;
            }
            set
            {
                this.MEMBER_ISNOTNAMEDChanging(value);
                this.ReportPropertyChanging("MEMBER_ISNOTNAMED");
                this._MEMBER_ISNOTNAMED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_ISNOTNAMED");
                this.MEMBER_ISNOTNAMEDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_ISNOTNAMED;
        partial void MEMBER_ISNOTNAMEDChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_ISNOTNAMEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_MEMBERCODE
        {
            get
            {
                return this._MEMBER_MEMBERCODE;
            }
            set
            {
                this.MEMBER_MEMBERCODEChanging(value);
                this.ReportPropertyChanging("MEMBER_MEMBERCODE");
                this._MEMBER_MEMBERCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_MEMBERCODE");
                this.MEMBER_MEMBERCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_MEMBERCODE;
        partial void MEMBER_MEMBERCODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_MEMBERCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_AREA_CODE
        {
            get
            {
                return this._MEMBER_REG_AREA_CODE;
            }
            set
            {
                this.MEMBER_REG_AREA_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_AREA_CODE");
                this._MEMBER_REG_AREA_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_AREA_CODE");
                this.MEMBER_REG_AREA_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_AREA_CODE;
        partial void MEMBER_REG_AREA_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_AREA_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_REGION_CODE
        {
            get
            {
                return this._MEMBER_REG_REGION_CODE;
            }
            set
            {
                this.MEMBER_REG_REGION_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_REGION_CODE");
                this._MEMBER_REG_REGION_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_REGION_CODE");
                this.MEMBER_REG_REGION_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_REGION_CODE;
        partial void MEMBER_REG_REGION_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_REGION_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_SITY_CODE
        {
            get
            {
                return this._MEMBER_REG_SITY_CODE;
            }
            set
            {
                this.MEMBER_REG_SITY_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_SITY_CODE");
                this._MEMBER_REG_SITY_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_SITY_CODE");
                this.MEMBER_REG_SITY_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_SITY_CODE;
        partial void MEMBER_REG_SITY_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_SITY_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_STREET_CODE
        {
            get
            {
                return this._MEMBER_REG_STREET_CODE;
            }
            set
            {
                this.MEMBER_REG_STREET_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_STREET_CODE");
                this._MEMBER_REG_STREET_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_STREET_CODE");
                this.MEMBER_REG_STREET_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_STREET_CODE;
        partial void MEMBER_REG_STREET_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_STREET_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_HOUSE_CODE
        {
            get
            {
                return this._MEMBER_REG_HOUSE_CODE;
            }
            set
            {
                this.MEMBER_REG_HOUSE_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_HOUSE_CODE");
                this._MEMBER_REG_HOUSE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_HOUSE_CODE");
                this.MEMBER_REG_HOUSE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_HOUSE_CODE;
        partial void MEMBER_REG_HOUSE_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_HOUSE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_REG_OFFICE_CODE
        {
            get
            {
                return this._MEMBER_REG_OFFICE_CODE;
            }
            set
            {
                this.MEMBER_REG_OFFICE_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_REG_OFFICE_CODE");
                this._MEMBER_REG_OFFICE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_REG_OFFICE_CODE");
                this.MEMBER_REG_OFFICE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_REG_OFFICE_CODE;
        partial void MEMBER_REG_OFFICE_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_REG_OFFICE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_AREA_CODE
        {
            get
            {
                return this._MEMBER_SEAT_AREA_CODE;
            }
            set
            {
                this.MEMBER_SEAT_AREA_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_AREA_CODE");
                this._MEMBER_SEAT_AREA_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_AREA_CODE");
                this.MEMBER_SEAT_AREA_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_AREA_CODE;
        partial void MEMBER_SEAT_AREA_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_AREA_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_REGION_CODE
        {
            get
            {
                return this._MEMBER_SEAT_REGION_CODE;
            }
            set
            {
                this.MEMBER_SEAT_REGION_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_REGION_CODE");
                this._MEMBER_SEAT_REGION_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_REGION_CODE");
                this.MEMBER_SEAT_REGION_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_REGION_CODE;
        partial void MEMBER_SEAT_REGION_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_REGION_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_SITY_CODE
        {
            get
            {
                return this._MEMBER_SEAT_SITY_CODE;
            }
            set
            {
                this.MEMBER_SEAT_SITY_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_SITY_CODE");
                this._MEMBER_SEAT_SITY_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_SITY_CODE");
                this.MEMBER_SEAT_SITY_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_SITY_CODE;
        partial void MEMBER_SEAT_SITY_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_SITY_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_STREET_CODE
        {
            get
            {
                return this._MEMBER_SEAT_STREET_CODE;
            }
            set
            {
                this.MEMBER_SEAT_STREET_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_STREET_CODE");
                this._MEMBER_SEAT_STREET_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_STREET_CODE");
                this.MEMBER_SEAT_STREET_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_STREET_CODE;
        partial void MEMBER_SEAT_STREET_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_STREET_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_HOUSE_CODE
        {
            get
            {
                return this._MEMBER_SEAT_HOUSE_CODE;
            }
            set
            {
                this.MEMBER_SEAT_HOUSE_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_HOUSE_CODE");
                this._MEMBER_SEAT_HOUSE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_HOUSE_CODE");
                this.MEMBER_SEAT_HOUSE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_HOUSE_CODE;
        partial void MEMBER_SEAT_HOUSE_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_HOUSE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> MEMBER_SEAT_OFFICE_CODE
        {
            get
            {
                return this._MEMBER_SEAT_OFFICE_CODE;
            }
            set
            {
                this.MEMBER_SEAT_OFFICE_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_SEAT_OFFICE_CODE");
                this._MEMBER_SEAT_OFFICE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_SEAT_OFFICE_CODE");
                this.MEMBER_SEAT_OFFICE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_SEAT_OFFICE_CODE;
        partial void MEMBER_SEAT_OFFICE_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_SEAT_OFFICE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_UR_OPF_CODE
        {
            get
            {
                return this._MEMBER_UR_OPF_CODE;
            }
            set
            {
                this.MEMBER_UR_OPF_CODEChanging(value);
                this.ReportPropertyChanging("MEMBER_UR_OPF_CODE");
                this._MEMBER_UR_OPF_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_UR_OPF_CODE");
                this.MEMBER_UR_OPF_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_UR_OPF_CODE;
        partial void MEMBER_UR_OPF_CODEChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_UR_OPF_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_SECONDNAME
        {
            get
            {
                return this._MEMBER_UR_FISTHEAD_SECONDNAME;
            }
            set
            {
                this.MEMBER_UR_FISTHEAD_SECONDNAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_UR_FISTHEAD_SECONDNAME");
                this._MEMBER_UR_FISTHEAD_SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_UR_FISTHEAD_SECONDNAME");
                this.MEMBER_UR_FISTHEAD_SECONDNAMEChanged();
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_SECONDNAME;
        partial void MEMBER_UR_FISTHEAD_SECONDNAMEChanging(global::System.String value);
        partial void MEMBER_UR_FISTHEAD_SECONDNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_FIRSTNAME
        {
            get
            {
                return this._MEMBER_UR_FISTHEAD_FIRSTNAME;
            }
            set
            {
                this.MEMBER_UR_FISTHEAD_FIRSTNAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_UR_FISTHEAD_FIRSTNAME");
                this._MEMBER_UR_FISTHEAD_FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_UR_FISTHEAD_FIRSTNAME");
                this.MEMBER_UR_FISTHEAD_FIRSTNAMEChanged();
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_FIRSTNAME;
        partial void MEMBER_UR_FISTHEAD_FIRSTNAMEChanging(global::System.String value);
        partial void MEMBER_UR_FISTHEAD_FIRSTNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_UR_FISTHEAD_MIDDLENAME
        {
            get
            {
                return this._MEMBER_UR_FISTHEAD_MIDDLENAME;
            }
            set
            {
                this.MEMBER_UR_FISTHEAD_MIDDLENAMEChanging(value);
                this.ReportPropertyChanging("MEMBER_UR_FISTHEAD_MIDDLENAME");
                this._MEMBER_UR_FISTHEAD_MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_UR_FISTHEAD_MIDDLENAME");
                this.MEMBER_UR_FISTHEAD_MIDDLENAMEChanged();
            }
        }
        private global::System.String _MEMBER_UR_FISTHEAD_MIDDLENAME;
        partial void MEMBER_UR_FISTHEAD_MIDDLENAMEChanging(global::System.String value);
        partial void MEMBER_UR_FISTHEAD_MIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MONEY_TRANS_SYS
        {
            get
            {
                return this._MONEY_TRANS_SYS;
            }
            set
            {
                this.MONEY_TRANS_SYSChanging(value);
                this.ReportPropertyChanging("MONEY_TRANS_SYS");
                this._MONEY_TRANS_SYS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MONEY_TRANS_SYS");
                this.MONEY_TRANS_SYSChanged();
            }
        }
        private Nullable<global::System.Decimal> _MONEY_TRANS_SYS;
        partial void MONEY_TRANS_SYSChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MONEY_TRANS_SYSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MEMBER_BANK_CITY
        {
            get
            {
                return this._MEMBER_BANK_CITY;
            }
            set
            {
                this.MEMBER_BANK_CITYChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_CITY");
                this._MEMBER_BANK_CITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_BANK_CITY");
                this.MEMBER_BANK_CITYChanged();
            }
        }
        private global::System.String _MEMBER_BANK_CITY;
        partial void MEMBER_BANK_CITYChanging(global::System.String value);
        partial void MEMBER_BANK_CITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MEMBER_AC_VISA_NUMBER
        {
            get
            {
                return this._MEMBER_AC_VISA_NUMBER;
            }
            set
            {
                this.MEMBER_AC_VISA_NUMBERChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_VISA_NUMBER");
                this._MEMBER_AC_VISA_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEMBER_AC_VISA_NUMBER");
                this.MEMBER_AC_VISA_NUMBERChanged();
            }
        }
        private global::System.String _MEMBER_AC_VISA_NUMBER;
        partial void MEMBER_AC_VISA_NUMBERChanging(global::System.String value);
        partial void MEMBER_AC_VISA_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> MEMBER_AC_VISA_DATE
        {
            get
            {
                return this._MEMBER_AC_VISA_DATE;
            }
            set
            {
                this.MEMBER_AC_VISA_DATEChanging(value);
                this.ReportPropertyChanging("MEMBER_AC_VISA_DATE");
                this._MEMBER_AC_VISA_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_AC_VISA_DATE");
                this.MEMBER_AC_VISA_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MEMBER_AC_VISA_DATE;
        partial void MEMBER_AC_VISA_DATEChanging(global::System.Nullable<global::System.DateTime> value);
        partial void MEMBER_AC_VISA_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_BANK_OFFSHORE_ADDR
        {
            get
            {
                return this._MEMBER_BANK_OFFSHORE_ADDR;
            }
            set
            {
                this.MEMBER_BANK_OFFSHORE_ADDRChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_OFFSHORE_ADDR");
                this._MEMBER_BANK_OFFSHORE_ADDR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_BANK_OFFSHORE_ADDR");
                this.MEMBER_BANK_OFFSHORE_ADDRChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_BANK_OFFSHORE_ADDR;
        partial void MEMBER_BANK_OFFSHORE_ADDRChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_BANK_OFFSHORE_ADDRChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MEMBER_BANK_IS_OFFSHORE
        {
            get
            {
                return this._MEMBER_BANK_IS_OFFSHORE;
            }
            set
            {
                this.MEMBER_BANK_IS_OFFSHOREChanging(value);
                this.ReportPropertyChanging("MEMBER_BANK_IS_OFFSHORE");
                this._MEMBER_BANK_IS_OFFSHORE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEMBER_BANK_IS_OFFSHORE");
                this.MEMBER_BANK_IS_OFFSHOREChanged();
            }
        }
        private Nullable<global::System.Decimal> _MEMBER_BANK_IS_OFFSHORE;
        partial void MEMBER_BANK_IS_OFFSHOREChanging(global::System.Nullable<global::System.Decimal> value);
        partial void MEMBER_BANK_IS_OFFSHOREChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> FOUND_COUNT_TEMP
        {
            get
            {
                return this._FOUND_COUNT_TEMP;
            }
            set
            {
                this.FOUND_COUNT_TEMPChanging(value);
                this.ReportPropertyChanging("FOUND_COUNT_TEMP");
                this._FOUND_COUNT_TEMP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUND_COUNT_TEMP");
                this.FOUND_COUNT_TEMPChanged();
            }
        }
        private Nullable<global::System.Decimal> _FOUND_COUNT_TEMP;
        partial void FOUND_COUNT_TEMPChanging(global::System.Nullable<global::System.Decimal> value);
        partial void FOUND_COUNT_TEMPChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_MFK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_MFK", "MESS_OFM").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_MFK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_MFK", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_MFK", "MESS_OFM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_ACCOUNTS")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MESS_OFM_ANNOUNCE_ACCOUNTS> MESS_OFM_ANNOUNCE_ACCOUNTS
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM_ANNOUNCE_ACCOUNTS>("FM1MessagesModel.MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_ACCOUNTS");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM_ANNOUNCE_ACCOUNTS>("FM1MessagesModel.MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_ACCOUNTS", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_FOUND")]
        public global::System.Data.Objects.DataClasses.EntityCollection<MESS_OFM_ANNOUNCE_FOUND> MESS_OFM_ANNOUNCE_FOUND
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM_ANNOUNCE_FOUND>("FM1MessagesModel.MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_FOUND");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM_ANNOUNCE_FOUND>("FM1MessagesModel.MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_FOUND", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
