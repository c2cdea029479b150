namespace DALDATIX.Core.SFMAdminARM.DAL.EF
{
    #region Entities
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="FOUNDERS_VELVAZO")]
    public class FOUNDERS_VELVAZO : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new FOUNDERS_VELVAZO object.
        /// </summary>
        /// <param name="fOUNDER_ID">Initial value of the FOUNDER_ID property.</param>
        public static FOUNDERS_VELVAZO CreateFOUNDERS_VELVAZO(decimal fOUNDER_ID)
        {
            return new FOUNDERS_VELVAZO
            {
                FOUNDER_ID = fOUNDER_ID,
            };
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("FOUNDER_ID");
                    _FOUNDER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FOUNDER_ID");
                }
            }
        }
        private decimal _FOUNDER_ID;
        private global::System.Nullable<decimal> _FOUNDER_TYPE;
        private global::System.Nullable<decimal> _FOUNDER_ORGCODE;
        private string _FOUNDER_UR_NAME;
        private string _FOUNDER_AC_SECONDNAME;
        private string _FOUNDER_AC_FIRSTNAME;
        private string _FOUNDER_AC_MIDDLENAME;
        private global::System.Nullable<decimal> _FOUNDER_RESIDENCE_C_CODE;
        private global::System.Nullable<decimal> _FOUNDER_STATUS;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> FOUNDER_TYPE
        {
            get
            {
                return _FOUNDER_TYPE;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_TYPE");
                _FOUNDER_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_TYPE");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> FOUNDER_ORGCODE
        {
            get
            {
                return _FOUNDER_ORGCODE;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_ORGCODE");
                _FOUNDER_ORGCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_ORGCODE");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FOUNDER_UR_NAME
        {
            get
            {
                return _FOUNDER_UR_NAME;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_UR_NAME");
                _FOUNDER_UR_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_UR_NAME");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FOUNDER_AC_SECONDNAME
        {
            get
            {
                return _FOUNDER_AC_SECONDNAME;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_AC_SECONDNAME");
                _FOUNDER_AC_SECONDNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_SECONDNAME");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FOUNDER_AC_FIRSTNAME
        {
            get
            {
                return _FOUNDER_AC_FIRSTNAME;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_AC_FIRSTNAME");
                _FOUNDER_AC_FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_FIRSTNAME");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FOUNDER_AC_MIDDLENAME
        {
            get
            {
                return _FOUNDER_AC_MIDDLENAME;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_AC_MIDDLENAME");
                _FOUNDER_AC_MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FOUNDER_AC_MIDDLENAME");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> FOUNDER_RESIDENCE_C_CODE
        {
            get
            {
                return _FOUNDER_RESIDENCE_C_CODE;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_RESIDENCE_C_CODE");
                _FOUNDER_RESIDENCE_C_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_RESIDENCE_C_CODE");
            }
        }
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> FOUNDER_STATUS
        {
            get
            {
                return _FOUNDER_STATUS;
            }
            set
            {
                ReportPropertyChanging("FOUNDER_STATUS");
                _FOUNDER_STATUS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOUNDER_STATUS");
            }
        }

        #endregion
    }

    #endregion
    
}
