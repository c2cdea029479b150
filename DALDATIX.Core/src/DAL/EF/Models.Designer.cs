using System;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_OFM_ANNOUNCE_INFO")]
    [global::System.Serializable()]
    public partial class MESS_OFM_ANNOUNCE_INFO : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_INFO object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_ANNOUNCE_INFO CreateMESS_OFM_ANNOUNCE_INFO(global::System.Decimal mESS_OFM_ID)
        {
            MESS_OFM_ANNOUNCE_INFO mESS_OFM_ANNOUNCE_INFO = new MESS_OFM_ANNOUNCE_INFO();
            mESS_OFM_ANNOUNCE_INFO.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_ANNOUNCE_INFO;
        }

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
                return _MESS_OFM_ID;
            }
            set
            {
                if (_MESS_OFM_ID != value)
                {
                    OnMESS_OFM_IDChanging(value);
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> MESS_NUMBER
        {
            get
            {
                return _MESS_NUMBER;
            }
            set
            {
                OnMESS_NUMBERChanging(value);
                ReportPropertyChanging("MESS_NUMBER");
                _MESS_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_NUMBER");
                OnMESS_NUMBERChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_NUMBER;
        partial void OnMESS_NUMBERChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> MESS_DATE
        {
            get
            {
                return _MESS_DATE;
            }
            set
            {
                OnMESS_DATEChanging(value);
                ReportPropertyChanging("MESS_DATE");
                _MESS_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_DATE");
                OnMESS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MESS_DATE;
        partial void OnMESS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnMESS_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_TYPE;
        partial void OnMESS_TYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> MESS_OPER_STATUS
        {
            get
            {
                return _MESS_OPER_STATUS;
            }
            set
            {
                OnMESS_OPER_STATUSChanging(value);
                ReportPropertyChanging("MESS_OPER_STATUS");
                _MESS_OPER_STATUS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_OPER_STATUS");
                OnMESS_OPER_STATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_OPER_STATUS;
        partial void OnMESS_OPER_STATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_OPER_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> MESS_REASON_CODE
        {
            get
            {
                return _MESS_REASON_CODE;
            }
            set
            {
                OnMESS_REASON_CODEChanging(value);
                ReportPropertyChanging("MESS_REASON_CODE");
                _MESS_REASON_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_REASON_CODE");
                OnMESS_REASON_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_REASON_CODE;
        partial void OnMESS_REASON_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_REASON_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> MESS_SUSPIC_CODE
        {
            get
            {
                return _MESS_SUSPIC_CODE;
            }
            set
            {
                OnMESS_SUSPIC_CODEChanging(value);
                ReportPropertyChanging("MESS_SUSPIC_CODE");
                _MESS_SUSPIC_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_SUSPIC_CODE");
                OnMESS_SUSPIC_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_SUSPIC_CODE;
        partial void OnMESS_SUSPIC_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_SUSPIC_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> MESS_TRANS_DATE
        {
            get
            {
                return _MESS_TRANS_DATE;
            }
            set
            {
                OnMESS_TRANS_DATEChanging(value);
                ReportPropertyChanging("MESS_TRANS_DATE");
                _MESS_TRANS_DATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TRANS_DATE");
                OnMESS_TRANS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MESS_TRANS_DATE;
        partial void OnMESS_TRANS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnMESS_TRANS_DATEChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_OFM_FM2")]
    [global::System.Serializable()]
    public partial class MESS_OFM_FM2 : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MESS_OFM_FM2 object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="fM2_ID">Initial value of the FM2_ID property.</param>
        public static MESS_OFM_FM2 CreateMESS_OFM_FM2(global::System.Decimal mESS_OFM_ID, global::System.Decimal fM2_ID)
        {
            MESS_OFM_FM2 mESS_OFM_FM2 = new MESS_OFM_FM2();
            mESS_OFM_FM2.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM_FM2.FM2_ID = fM2_ID;
            return mESS_OFM_FM2;
        }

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
                return _MESS_OFM_ID;
            }
            set
            {
                if (_MESS_OFM_ID != value)
                {
                    OnMESS_OFM_IDChanging(value);
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal FM2_ID
        {
            get
            {
                return _FM2_ID;
            }
            set
            {
                OnFM2_IDChanging(value);
                ReportPropertyChanging("FM2_ID");
                _FM2_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FM2_ID");
                OnFM2_IDChanged();
            }
        }
        private global::System.Decimal _FM2_ID;
        partial void OnFM2_IDChanging(global::System.Decimal value);
        partial void OnFM2_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_SIGNED
        {
            get
            {
                return _DATE_SIGNED;
            }
            set
            {
                OnDATE_SIGNEDChanging(value);
                ReportPropertyChanging("DATE_SIGNED");
                _DATE_SIGNED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_SIGNED");
                OnDATE_SIGNEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_SIGNED;
        partial void OnDATE_SIGNEDChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_SIGNEDChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_OFM_FM2_RESPONSIBLE")]
    [global::System.Serializable()]
    public partial class MESS_OFM_FM2_RESPONSIBLE : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MESS_OFM_FM2_RESPONSIBLE object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_FM2_RESPONSIBLE CreateMESS_OFM_FM2_RESPONSIBLE(global::System.Decimal mESS_OFM_ID)
        {
            MESS_OFM_FM2_RESPONSIBLE mESS_OFM_FM2_RESPONSIBLE = new MESS_OFM_FM2_RESPONSIBLE();
            mESS_OFM_FM2_RESPONSIBLE.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_FM2_RESPONSIBLE;
        }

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
                return _MESS_OFM_ID;
            }
            set
            {
                if (_MESS_OFM_ID != value)
                {
                    OnMESS_OFM_IDChanging(value);
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string LASTNAME
        {
            get
            {
                return _LASTNAME;
            }
            set
            {
                OnLASTNAMEChanging(value);
                ReportPropertyChanging("LASTNAME");
                _LASTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LASTNAME");
                OnLASTNAMEChanged();
            }
        }
        private string _LASTNAME;
        partial void OnLASTNAMEChanging(string value);
        partial void OnLASTNAMEChanged();
    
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
                OnFIRSTNAMEChanging(value);
                ReportPropertyChanging("FIRSTNAME");
                _FIRSTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRSTNAME");
                OnFIRSTNAMEChanged();
            }
        }
        private string _FIRSTNAME;
        partial void OnFIRSTNAMEChanging(string value);
        partial void OnFIRSTNAMEChanged();
    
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
                OnMIDDLENAMEChanging(value);
                ReportPropertyChanging("MIDDLENAME");
                _MIDDLENAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MIDDLENAME");
                OnMIDDLENAMEChanged();
            }
        }
        private string _MIDDLENAME;
        partial void OnMIDDLENAMEChanging(string value);
        partial void OnMIDDLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string POSITION
        {
            get
            {
                return _POSITION;
            }
            set
            {
                OnPOSITIONChanging(value);
                ReportPropertyChanging("POSITION");
                _POSITION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("POSITION");
                OnPOSITIONChanged();
            }
        }
        private string _POSITION;
        partial void OnPOSITIONChanging(string value);
        partial void OnPOSITIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PHONE
        {
            get
            {
                return _PHONE;
            }
            set
            {
                OnPHONEChanging(value);
                ReportPropertyChanging("PHONE");
                _PHONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PHONE");
                OnPHONEChanged();
            }
        }
        private string _PHONE;
        partial void OnPHONEChanging(string value);
        partial void OnPHONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string EMAIL
        {
            get
            {
                return _EMAIL;
            }
            set
            {
                OnEMAILChanging(value);
                ReportPropertyChanging("EMAIL");
                _EMAIL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EMAIL");
                OnEMAILChanged();
            }
        }
        private string _EMAIL;
        partial void OnEMAILChanging(string value);
        partial void OnEMAILChanged();

        #endregion

    
    }

    #endregion

    
}
