#pragma warning disable 1591

namespace DALDATIX.Core.SFMAdminARM.DAL.EF
{
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="PASSPORT_VELVAZO")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class PASSPORT_VELVAZO : global::System.Data.Objects.DataClasses.EntityObject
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
	        PASSPORT_VELVAZO passportVelvazo = new PASSPORT_VELVAZO();
	        passportVelvazo.PASSPORTID = pASSPORTID;
	        passportVelvazo.CFMCODE = cFMCODE;
	        passportVelvazo.CFMCODE_AT = cFMCODE_AT;
	        passportVelvazo.OKED_AT = oKED_AT;
	        passportVelvazo.REG_AREA_CODE_AT = rEG_AREA_CODE_AT;
	        passportVelvazo.REG_DISTRICT_CODE_AT = rEG_DISTRICT_CODE_AT;
	        passportVelvazo.REG_CITY_CODE_AT = rEG_CITY_CODE_AT;
	        passportVelvazo.DOC_TYPECODE_AT = dOC_TYPECODE_AT;
	        passportVelvazo.ORGCODE_AT = oRGCODE_AT;
	        return passportVelvazo;
	    }
	    #endregion
	    #region Primitive Properties
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal PASSPORTID
	    {
	        get
	        {
	            return _PASSPORTID;
	        }
	        set
	        {
	            if (_PASSPORTID != value)
	            {
	                ReportPropertyChanging("PASSPORTID");
	                _PASSPORTID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("PASSPORTID");
	            }
	        }
	    }
	    private global::System.Decimal _PASSPORTID;
	    private global::System.Decimal _CFMCODE;
	    private string _MAINCODE;
	    private string _TAXCODE;
	    private string _OKPO;
	    private string _OKED;
	    private string _FULLNAME;
	    private string _SHORTNAME;
	    private global::System.Nullable<global::System.DateTime> _REGISTR_DATE;
	    private string _REGGISTR_NUMBER;
	    private string _REGISTR_WHO;
	    private string _REG_KATO;
	    private string _REG_STREET;
	    private string _REG_HOUSE;
	    private string _REG_OFFICE;
	    private string _REG_POSTINDEX;
	    private string _REG_DIRECTORY;
	    private string _REG_AREA;
	    private string _REG_DISTRICT;
	    private string _REG_CITY;
	    private string _BANKCODE;
	    private string _FASTI_NAME;
	    private global::System.Nullable<global::System.Decimal> _REG_AREA_CODE;
	    private global::System.Nullable<global::System.Decimal> _REG_DISTRICT_CODE;
	    private global::System.Nullable<global::System.Decimal> _REG_CITY_CODE;
	    private global::System.Nullable<global::System.Decimal> _REG_STREET_CODE;
	    private global::System.Nullable<global::System.Decimal> _REG_HOUSE_CODE;
	    private global::System.Nullable<global::System.Decimal> _REG_OFFICE_CODE;
	    private global::System.Nullable<global::System.Decimal> _PASSPORT_STATUS;
	    private global::System.Nullable<global::System.Decimal> _CFMTYPE;
	    private global::System.Nullable<global::System.Decimal> _ORGCODE;
	    private string _SECONDNAME;
	    private string _FIRSTNAME;
	    private string _MIDDLENAME;
	    private global::System.Nullable<global::System.Decimal> _AC_DOC_TYPECODE;
	    private string _AC_DOC_NUMBER;
	    private string _AC_DOC_SERIES;
	    private string _AC_DOC_WHOM;
	    private global::System.Nullable<global::System.DateTime> _AC_DOC_DATE;
	    private global::System.Nullable<global::System.Decimal> _SYSTEMID;
	    private global::System.Nullable<global::System.Decimal> _OKED_CODE;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal CFMCODE
	    {
	        get
	        {
	            return _CFMCODE;
	        }
	        set
	        {
	            if (_CFMCODE != value)
	            {
	                ReportPropertyChanging("CFMCODE");
	                _CFMCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("CFMCODE");
	            }
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string MAINCODE
	    {
	        get
	        {
	            return _MAINCODE;
	        }
	        set
	        {
	            ReportPropertyChanging("MAINCODE");
	            _MAINCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("MAINCODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string TAXCODE
	    {
	        get
	        {
	            return _TAXCODE;
	        }
	        set
	        {
	            ReportPropertyChanging("TAXCODE");
	            _TAXCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("TAXCODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string OKPO
	    {
	        get
	        {
	            return _OKPO;
	        }
	        set
	        {
	            ReportPropertyChanging("OKPO");
	            _OKPO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("OKPO");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string OKED
	    {
	        get
	        {
	            return _OKED;
	        }
	        set
	        {
	            ReportPropertyChanging("OKED");
	            _OKED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("OKED");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string FULLNAME
	    {
	        get
	        {
	            return _FULLNAME;
	        }
	        set
	        {
	            ReportPropertyChanging("FULLNAME");
	            _FULLNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("FULLNAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string SHORTNAME
	    {
	        get
	        {
	            return _SHORTNAME;
	        }
	        set
	        {
	            ReportPropertyChanging("SHORTNAME");
	            _SHORTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("SHORTNAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.DateTime> REGISTR_DATE
	    {
	        get
	        {
	            return _REGISTR_DATE;
	        }
	        set
	        {
	            ReportPropertyChanging("REGISTR_DATE");
	            _REGISTR_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REGISTR_DATE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REGGISTR_NUMBER
	    {
	        get
	        {
	            return _REGGISTR_NUMBER;
	        }
	        set
	        {
	            ReportPropertyChanging("REGGISTR_NUMBER");
	            _REGGISTR_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REGGISTR_NUMBER");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REGISTR_WHO
	    {
	        get
	        {
	            return _REGISTR_WHO;
	        }
	        set
	        {
	            ReportPropertyChanging("REGISTR_WHO");
	            _REGISTR_WHO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REGISTR_WHO");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_KATO
	    {
	        get
	        {
	            return _REG_KATO;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_KATO");
	            _REG_KATO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_KATO");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_STREET
	    {
	        get
	        {
	            return _REG_STREET;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_STREET");
	            _REG_STREET = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_STREET");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_HOUSE
	    {
	        get
	        {
	            return _REG_HOUSE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_HOUSE");
	            _REG_HOUSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_HOUSE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_OFFICE
	    {
	        get
	        {
	            return _REG_OFFICE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_OFFICE");
	            _REG_OFFICE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_OFFICE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_POSTINDEX
	    {
	        get
	        {
	            return _REG_POSTINDEX;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_POSTINDEX");
	            _REG_POSTINDEX = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_POSTINDEX");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_DIRECTORY
	    {
	        get
	        {
	            return _REG_DIRECTORY;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_DIRECTORY");
	            _REG_DIRECTORY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_DIRECTORY");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_AREA
	    {
	        get
	        {
	            return _REG_AREA;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_AREA");
	            _REG_AREA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_AREA");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_DISTRICT
	    {
	        get
	        {
	            return _REG_DISTRICT;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_DISTRICT");
	            _REG_DISTRICT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_DISTRICT");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string REG_CITY
	    {
	        get
	        {
	            return _REG_CITY;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_CITY");
	            _REG_CITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("REG_CITY");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string BANKCODE
	    {
	        get
	        {
	            return _BANKCODE;
	        }
	        set
	        {
	            ReportPropertyChanging("BANKCODE");
	            _BANKCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("BANKCODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string FASTI_NAME
	    {
	        get
	        {
	            return _FASTI_NAME;
	        }
	        set
	        {
	            ReportPropertyChanging("FASTI_NAME");
	            _FASTI_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("FASTI_NAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> REG_AREA_CODE
	    {
	        get
	        {
	            return _REG_AREA_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_AREA_CODE");
	            _REG_AREA_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REG_AREA_CODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> REG_DISTRICT_CODE
	    {
	        get
	        {
	            return _REG_DISTRICT_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_DISTRICT_CODE");
	            _REG_DISTRICT_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REG_DISTRICT_CODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> REG_CITY_CODE
	    {
	        get
	        {
	            return _REG_CITY_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_CITY_CODE");
	            _REG_CITY_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REG_CITY_CODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> REG_STREET_CODE
	    {
	        get
	        {
	            return _REG_STREET_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_STREET_CODE");
	            _REG_STREET_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REG_STREET_CODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> REG_HOUSE_CODE
	    {
	        get
	        {
	            return _REG_HOUSE_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_HOUSE_CODE");
	            _REG_HOUSE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REG_HOUSE_CODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> REG_OFFICE_CODE
	    {
	        get
	        {
	            return _REG_OFFICE_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("REG_OFFICE_CODE");
	            _REG_OFFICE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("REG_OFFICE_CODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> PASSPORT_STATUS
	    {
	        get
	        {
	            return _PASSPORT_STATUS;
	        }
	        set
	        {
	            ReportPropertyChanging("PASSPORT_STATUS");
	            _PASSPORT_STATUS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("PASSPORT_STATUS");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> CFMTYPE
	    {
	        get
	        {
	            return _CFMTYPE;
	        }
	        set
	        {
	            ReportPropertyChanging("CFMTYPE");
	            _CFMTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("CFMTYPE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> ORGCODE
	    {
	        get
	        {
	            return _ORGCODE;
	        }
	        set
	        {
	            ReportPropertyChanging("ORGCODE");
	            _ORGCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("ORGCODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string SECONDNAME
	    {
	        get
	        {
	            return _SECONDNAME;
	        }
	        set
	        {
	            ReportPropertyChanging("SECONDNAME");
	            _SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("SECONDNAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string FIRSTNAME
	    {
	        get
	        {
	            return _FIRSTNAME;
	        }
	        set
	        {
	            ReportPropertyChanging("FIRSTNAME");
	            _FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("FIRSTNAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string MIDDLENAME
	    {
	        get
	        {
	            return _MIDDLENAME;
	        }
	        set
	        {
	            ReportPropertyChanging("MIDDLENAME");
	            _MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("MIDDLENAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> AC_DOC_TYPECODE
	    {
	        get
	        {
	            return _AC_DOC_TYPECODE;
	        }
	        set
	        {
	            ReportPropertyChanging("AC_DOC_TYPECODE");
	            _AC_DOC_TYPECODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("AC_DOC_TYPECODE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string AC_DOC_NUMBER
	    {
	        get
	        {
	            return _AC_DOC_NUMBER;
	        }
	        set
	        {
	            ReportPropertyChanging("AC_DOC_NUMBER");
	            _AC_DOC_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("AC_DOC_NUMBER");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string AC_DOC_SERIES
	    {
	        get
	        {
	            return _AC_DOC_SERIES;
	        }
	        set
	        {
	            ReportPropertyChanging("AC_DOC_SERIES");
	            _AC_DOC_SERIES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("AC_DOC_SERIES");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string AC_DOC_WHOM
	    {
	        get
	        {
	            return _AC_DOC_WHOM;
	        }
	        set
	        {
	            ReportPropertyChanging("AC_DOC_WHOM");
	            _AC_DOC_WHOM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("AC_DOC_WHOM");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.DateTime> AC_DOC_DATE
	    {
	        get
	        {
	            return _AC_DOC_DATE;
	        }
	        set
	        {
	            ReportPropertyChanging("AC_DOC_DATE");
	            _AC_DOC_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("AC_DOC_DATE");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> SYSTEMID
	    {
	        get
	        {
	            return _SYSTEMID;
	        }
	        set
	        {
	            ReportPropertyChanging("SYSTEMID");
	            _SYSTEMID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("SYSTEMID");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public global::System.Nullable<global::System.Decimal> OKED_CODE
	    {
	        get
	        {
	            return _OKED_CODE;
	        }
	        set
	        {
	            ReportPropertyChanging("OKED_CODE");
	            _OKED_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	            ReportPropertyChanged("OKED_CODE");
	        }
	    }
	    private global::System.Decimal _CFMCODE_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal CFMCODE_AT
	    {
	        get
	        {
	            return _CFMCODE_AT;
	        }
	        set
	        {
	            if (_CFMCODE_AT != value)
	            {
	                ReportPropertyChanging("CFMCODE_AT");
	                _CFMCODE_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("CFMCODE_AT");
	            }
	        }
	    }
	    private global::System.Decimal _OKED_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal OKED_AT
	    {
	        get
	        {
	            return _OKED_AT;
	        }
	        set
	        {
	            if (_OKED_AT != value)
	            {
	                ReportPropertyChanging("OKED_AT");
	                _OKED_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("OKED_AT");
	            }
	        }
	    }
	    private global::System.Decimal _REG_AREA_CODE_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal REG_AREA_CODE_AT
	    {
	        get
	        {
	            return _REG_AREA_CODE_AT;
	        }
	        set
	        {
	            if (_REG_AREA_CODE_AT != value)
	            {
	                ReportPropertyChanging("REG_AREA_CODE_AT");
	                _REG_AREA_CODE_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("REG_AREA_CODE_AT");
	            }
	        }
	    }
	    private global::System.Decimal _REG_DISTRICT_CODE_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal REG_DISTRICT_CODE_AT
	    {
	        get
	        {
	            return _REG_DISTRICT_CODE_AT;
	        }
	        set
	        {
	            if (_REG_DISTRICT_CODE_AT != value)
	            {
	                ReportPropertyChanging("REG_DISTRICT_CODE_AT");
	                _REG_DISTRICT_CODE_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("REG_DISTRICT_CODE_AT");
	            }
	        }
	    }
	    private global::System.Decimal _REG_CITY_CODE_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal REG_CITY_CODE_AT
	    {
	        get
	        {
	            return _REG_CITY_CODE_AT;
	        }
	        set
	        {
	            if (_REG_CITY_CODE_AT != value)
	            {
	                ReportPropertyChanging("REG_CITY_CODE_AT");
	                _REG_CITY_CODE_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("REG_CITY_CODE_AT");
	            }
	        }
	    }
	    private global::System.Decimal _DOC_TYPECODE_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal DOC_TYPECODE_AT
	    {
	        get
	        {
	            return _DOC_TYPECODE_AT;
	        }
	        set
	        {
	            if (_DOC_TYPECODE_AT != value)
	            {
	                ReportPropertyChanging("DOC_TYPECODE_AT");
	                _DOC_TYPECODE_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("DOC_TYPECODE_AT");
	            }
	        }
	    }
	    private global::System.Decimal _ORGCODE_AT;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal ORGCODE_AT
	    {
	        get
	        {
	            return _ORGCODE_AT;
	        }
	        set
	        {
	            if (_ORGCODE_AT != value)
	            {
	                ReportPropertyChanging("ORGCODE_AT");
	                _ORGCODE_AT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("ORGCODE_AT");
	            }
	        }
	    }
	    #endregion

	}

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="ROLES")]
	public class ROLES : global::System.Data.Objects.DataClasses.EntityObject
	{
	    #region Factory Method
	    
	    /// <summary>
	    /// Create a new ROLES object.
	    /// </summary>
	    /// <param name="rOLEID">Initial value of the ROLEID property.</param>
	    public static ROLES CreateROLES(global::System.Decimal rOLEID)
	    {
	        ROLES roleS = new ROLES();
	        roleS.ROLEID = rOLEID;
	        return roleS;
	    }
	    #endregion
	    #region Primitive Properties
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
	    public global::System.Decimal ROLEID
	    {
	        get
	        {
	            return _ROLEID;
	        }
	        set
	        {
	            if (_ROLEID != value)
	            {
	                ReportPropertyChanging("ROLEID");
	                _ROLEID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
	                ReportPropertyChanged("ROLEID");
	            }
	        }
	    }
	    private global::System.Decimal _ROLEID;
	    private string _ROLENAME;
	    private string _DESCRIPTION;
	    private string _ROLENAME_KZ;

	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string ROLENAME
	    {
	        get
	        {
	            return _ROLENAME;
	        }
	        set
	        {
	            ReportPropertyChanging("ROLENAME");
	            _ROLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("ROLENAME");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string DESCRIPTION
	    {
	        get
	        {
	            return _DESCRIPTION;
	        }
	        set
	        {
	            ReportPropertyChanging("DESCRIPTION");
	            _DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("DESCRIPTION");
	        }
	    }
	    
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [global::System.Runtime.Serialization.DataMemberAttribute()]
	    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	    public string ROLENAME_KZ
	    {
	        get
	        {
	            return _ROLENAME_KZ;
	        }
	        set
	        {
	            ReportPropertyChanging("ROLENAME_KZ");
	            _ROLENAME_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
	            ReportPropertyChanged("ROLENAME_KZ");
	        }
	    }
	    #endregion

	}

	#endregion

	
}

#pragma warning restore 1591
