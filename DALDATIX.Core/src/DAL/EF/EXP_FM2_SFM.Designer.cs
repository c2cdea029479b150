using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF
{
	#region entities
	
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="EXP_FM2_SFM")]
    public partial class EXP_FM2_SFM : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EXP_FM2_SFM object.
        /// </summary>
        /// <param name="mESSAGE_ID">Initial value of the MESSAGE_ID property.</param>
        public static EXP_FM2_SFM CreateEXP_FM2_SFM(global::System.Decimal mESSAGE_ID)
        {
            EXP_FM2_SFM eXP_FM2_SFM = new EXP_FM2_SFM();
            eXP_FM2_SFM.MESSAGE_ID = mESSAGE_ID;
            return eXP_FM2_SFM;
        }

        #endregion

        #region Primitive Properties
    
		    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal MESSAGE_ID
        {
            get
            {
                return _MESSAGE_ID;
            }
            set
            {
                if (_MESSAGE_ID != value)
                {
                    OnMESSAGE_IDChanging(value);
                    ReportPropertyChanging("MESSAGE_ID");
                    _MESSAGE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESSAGE_ID");
                    OnMESSAGE_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESSAGE_ID;
        partial void OnMESSAGE_IDChanging(global::System.Decimal value);
        partial void OnMESSAGE_IDChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> SFM_CODE
        {
            get
            {
                return _SFM_CODE;
            }
            set
            {
                OnSFM_CODEChanging(value);
                ReportPropertyChanging("SFM_CODE");
                _SFM_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SFM_CODE");
                OnSFM_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _SFM_CODE;
        partial void OnSFM_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnSFM_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> SFM_OPFCODE
        {
            get
            {
                return _SFM_OPFCODE;
            }
            set
            {
                OnSFM_OPFCODEChanging(value);
                ReportPropertyChanging("SFM_OPFCODE");
                _SFM_OPFCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SFM_OPFCODE");
                OnSFM_OPFCODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _SFM_OPFCODE;
        partial void OnSFM_OPFCODEChanging(Nullable<global::System.Decimal> value);
        partial void OnSFM_OPFCODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SFM_NAME
        {
            get
            {
                return _SFM_NAME;
            }
            set
            {
                OnSFM_NAMEChanging(value);
                ReportPropertyChanging("SFM_NAME");
                _SFM_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_NAME");
                OnSFM_NAMEChanged();
            }
        }
        private global::System.String _SFM_NAME;
        partial void OnSFM_NAMEChanging(global::System.String value);
        partial void OnSFM_NAMEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SFM_SHORTNAME
        {
            get
            {
                return _SFM_SHORTNAME;
            }
            set
            {
                OnSFM_SHORTNAMEChanging(value);
                ReportPropertyChanging("SFM_SHORTNAME");
                _SFM_SHORTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_SHORTNAME");
                OnSFM_SHORTNAMEChanged();
            }
        }
        private global::System.String _SFM_SHORTNAME;
        partial void OnSFM_SHORTNAMEChanging(global::System.String value);
        partial void OnSFM_SHORTNAMEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SFM_TAXCODE
        {
            get
            {
                return _SFM_TAXCODE;
            }
            set
            {
                OnSFM_TAXCODEChanging(value);
                ReportPropertyChanging("SFM_TAXCODE");
                _SFM_TAXCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_TAXCODE");
                OnSFM_TAXCODEChanged();
            }
        }
        private global::System.String _SFM_TAXCODE;
        partial void OnSFM_TAXCODEChanging(global::System.String value);
        partial void OnSFM_TAXCODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SFM_MAINCODE
        {
            get
            {
                return _SFM_MAINCODE;
            }
            set
            {
                OnSFM_MAINCODEChanging(value);
                ReportPropertyChanging("SFM_MAINCODE");
                _SFM_MAINCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SFM_MAINCODE");
                OnSFM_MAINCODEChanged();
            }
        }
        private global::System.String _SFM_MAINCODE;
        partial void OnSFM_MAINCODEChanging(global::System.String value);
        partial void OnSFM_MAINCODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_AREA
        {
            get
            {
                return _ADDR_AREA;
            }
            set
            {
                OnADDR_AREAChanging(value);
                ReportPropertyChanging("ADDR_AREA");
                _ADDR_AREA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_AREA");
                OnADDR_AREAChanged();
            }
        }
        private global::System.String _ADDR_AREA;
        partial void OnADDR_AREAChanging(global::System.String value);
        partial void OnADDR_AREAChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_REGION
        {
            get
            {
                return _ADDR_REGION;
            }
            set
            {
                OnADDR_REGIONChanging(value);
                ReportPropertyChanging("ADDR_REGION");
                _ADDR_REGION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_REGION");
                OnADDR_REGIONChanged();
            }
        }
        private global::System.String _ADDR_REGION;
        partial void OnADDR_REGIONChanging(global::System.String value);
        partial void OnADDR_REGIONChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_CITY
        {
            get
            {
                return _ADDR_CITY;
            }
            set
            {
                OnADDR_CITYChanging(value);
                ReportPropertyChanging("ADDR_CITY");
                _ADDR_CITY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_CITY");
                OnADDR_CITYChanged();
            }
        }
        private global::System.String _ADDR_CITY;
        partial void OnADDR_CITYChanging(global::System.String value);
        partial void OnADDR_CITYChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_STREET
        {
            get
            {
                return _ADDR_STREET;
            }
            set
            {
                OnADDR_STREETChanging(value);
                ReportPropertyChanging("ADDR_STREET");
                _ADDR_STREET = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_STREET");
                OnADDR_STREETChanged();
            }
        }
        private global::System.String _ADDR_STREET;
        partial void OnADDR_STREETChanging(global::System.String value);
        partial void OnADDR_STREETChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_HOUSE
        {
            get
            {
                return _ADDR_HOUSE;
            }
            set
            {
                OnADDR_HOUSEChanging(value);
                ReportPropertyChanging("ADDR_HOUSE");
                _ADDR_HOUSE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_HOUSE");
                OnADDR_HOUSEChanged();
            }
        }
        private global::System.String _ADDR_HOUSE;
        partial void OnADDR_HOUSEChanging(global::System.String value);
        partial void OnADDR_HOUSEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_OFFICE
        {
            get
            {
                return _ADDR_OFFICE;
            }
            set
            {
                OnADDR_OFFICEChanging(value);
                ReportPropertyChanging("ADDR_OFFICE");
                _ADDR_OFFICE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_OFFICE");
                OnADDR_OFFICEChanged();
            }
        }
        private global::System.String _ADDR_OFFICE;
        partial void OnADDR_OFFICEChanging(global::System.String value);
        partial void OnADDR_OFFICEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ADDR_POSTCODE
        {
            get
            {
                return _ADDR_POSTCODE;
            }
            set
            {
                OnADDR_POSTCODEChanging(value);
                ReportPropertyChanging("ADDR_POSTCODE");
                _ADDR_POSTCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDR_POSTCODE");
                OnADDR_POSTCODEChanged();
            }
        }
        private global::System.String _ADDR_POSTCODE;
        partial void OnADDR_POSTCODEChanging(global::System.String value);
        partial void OnADDR_POSTCODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> DOC_TYPECODE
        {
            get
            {
                return _DOC_TYPECODE;
            }
            set
            {
                OnDOC_TYPECODEChanging(value);
                ReportPropertyChanging("DOC_TYPECODE");
                _DOC_TYPECODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DOC_TYPECODE");
                OnDOC_TYPECODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _DOC_TYPECODE;
        partial void OnDOC_TYPECODEChanging(Nullable<global::System.Decimal> value);
        partial void OnDOC_TYPECODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DOC_NUMBER
        {
            get
            {
                return _DOC_NUMBER;
            }
            set
            {
                OnDOC_NUMBERChanging(value);
                ReportPropertyChanging("DOC_NUMBER");
                _DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_NUMBER");
                OnDOC_NUMBERChanged();
            }
        }
        private global::System.String _DOC_NUMBER;
        partial void OnDOC_NUMBERChanging(global::System.String value);
        partial void OnDOC_NUMBERChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DOC_SERIES
        {
            get
            {
                return _DOC_SERIES;
            }
            set
            {
                OnDOC_SERIESChanging(value);
                ReportPropertyChanging("DOC_SERIES");
                _DOC_SERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_SERIES");
                OnDOC_SERIESChanged();
            }
        }
        private global::System.String _DOC_SERIES;
        partial void OnDOC_SERIESChanging(global::System.String value);
        partial void OnDOC_SERIESChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DOC_ISSUEDBY
        {
            get
            {
                return _DOC_ISSUEDBY;
            }
            set
            {
                OnDOC_ISSUEDBYChanging(value);
                ReportPropertyChanging("DOC_ISSUEDBY");
                _DOC_ISSUEDBY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_ISSUEDBY");
                OnDOC_ISSUEDBYChanged();
            }
        }
        private global::System.String _DOC_ISSUEDBY;
        partial void OnDOC_ISSUEDBYChanging(global::System.String value);
        partial void OnDOC_ISSUEDBYChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DOC_DATE
        {
            get
            {
                return _DOC_DATE;
            }
            set
            {
                OnDOC_DATEChanging(value);
                ReportPropertyChanging("DOC_DATE");
                _DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DOC_DATE");
                OnDOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _DOC_DATE;
        partial void OnDOC_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDOC_DATEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ADDR_AREA_CODE
        {
            get
            {
                return _ADDR_AREA_CODE;
            }
            set
            {
                OnADDR_AREA_CODEChanging(value);
                ReportPropertyChanging("ADDR_AREA_CODE");
                _ADDR_AREA_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_AREA_CODE");
                OnADDR_AREA_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ADDR_AREA_CODE;
        partial void OnADDR_AREA_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnADDR_AREA_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ADDR_REGION_CODE
        {
            get
            {
                return _ADDR_REGION_CODE;
            }
            set
            {
                OnADDR_REGION_CODEChanging(value);
                ReportPropertyChanging("ADDR_REGION_CODE");
                _ADDR_REGION_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_REGION_CODE");
                OnADDR_REGION_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ADDR_REGION_CODE;
        partial void OnADDR_REGION_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnADDR_REGION_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ADDR_CITY_CODE
        {
            get
            {
                return _ADDR_CITY_CODE;
            }
            set
            {
                OnADDR_CITY_CODEChanging(value);
                ReportPropertyChanging("ADDR_CITY_CODE");
                _ADDR_CITY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_CITY_CODE");
                OnADDR_CITY_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ADDR_CITY_CODE;
        partial void OnADDR_CITY_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnADDR_CITY_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ADDR_STREET_CODE
        {
            get
            {
                return _ADDR_STREET_CODE;
            }
            set
            {
                OnADDR_STREET_CODEChanging(value);
                ReportPropertyChanging("ADDR_STREET_CODE");
                _ADDR_STREET_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_STREET_CODE");
                OnADDR_STREET_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ADDR_STREET_CODE;
        partial void OnADDR_STREET_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnADDR_STREET_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ADDR_HOUSE_CODE
        {
            get
            {
                return _ADDR_HOUSE_CODE;
            }
            set
            {
                OnADDR_HOUSE_CODEChanging(value);
                ReportPropertyChanging("ADDR_HOUSE_CODE");
                _ADDR_HOUSE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_HOUSE_CODE");
                OnADDR_HOUSE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ADDR_HOUSE_CODE;
        partial void OnADDR_HOUSE_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnADDR_HOUSE_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> ADDR_OFFICE_CODE
        {
            get
            {
                return _ADDR_OFFICE_CODE;
            }
            set
            {
                OnADDR_OFFICE_CODEChanging(value);
                ReportPropertyChanging("ADDR_OFFICE_CODE");
                _ADDR_OFFICE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADDR_OFFICE_CODE");
                OnADDR_OFFICE_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ADDR_OFFICE_CODE;
        partial void OnADDR_OFFICE_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnADDR_OFFICE_CODEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String HEAD_FIRSTNAME
        {
            get
            {
                return _HEAD_FIRSTNAME;
            }
            set
            {
                OnHEAD_FIRSTNAMEChanging(value);
                ReportPropertyChanging("HEAD_FIRSTNAME");
                _HEAD_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HEAD_FIRSTNAME");
                OnHEAD_FIRSTNAMEChanged();
            }
        }
        private global::System.String _HEAD_FIRSTNAME;
        partial void OnHEAD_FIRSTNAMEChanging(global::System.String value);
        partial void OnHEAD_FIRSTNAMEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String HEAD_MIDDLENAME
        {
            get
            {
                return _HEAD_MIDDLENAME;
            }
            set
            {
                OnHEAD_MIDDLENAMEChanging(value);
                ReportPropertyChanging("HEAD_MIDDLENAME");
                _HEAD_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HEAD_MIDDLENAME");
                OnHEAD_MIDDLENAMEChanged();
            }
        }
        private global::System.String _HEAD_MIDDLENAME;
        partial void OnHEAD_MIDDLENAMEChanging(global::System.String value);
        partial void OnHEAD_MIDDLENAMEChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String HEAD_LASTNAME
        {
            get
            {
                return _HEAD_LASTNAME;
            }
            set
            {
                OnHEAD_LASTNAMEChanging(value);
                ReportPropertyChanging("HEAD_LASTNAME");
                _HEAD_LASTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HEAD_LASTNAME");
                OnHEAD_LASTNAMEChanged();
            }
        }
        private global::System.String _HEAD_LASTNAME;
        partial void OnHEAD_LASTNAMEChanging(global::System.String value);
        partial void OnHEAD_LASTNAMEChanged();
        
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
        public global::System.String LASTNAME
        {
            get
            {
                return _LASTNAME;
            }
            set
            {
                OnLASTNAMEChanging(value);
                ReportPropertyChanging("LASTNAME");
                _LASTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LASTNAME");
                OnLASTNAMEChanged();
            }
        }
        private global::System.String _LASTNAME;
        partial void OnLASTNAMEChanging(global::System.String value);
        partial void OnLASTNAMEChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_SFM_MESSAGE_ID_FK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
