#pragma warning disable 1591

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'ERRORS' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="ERRORS")]
    public partial class ERRORS : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ERRORS object.
        /// </summary>
        /// <param name="eRRORCODE">Initial value of the ERRORCODE property.</param>
        /// <param name="eRRORNAME">Initial value of the ERRORNAME property.</param>
        public static ERRORS CreateERRORS(global::System.Decimal eRRORCODE, global::System.String eRRORNAME)
        {
            ERRORS eRRORS = new ERRORS();
            eRRORS.ERRORCODE = eRRORCODE;
            eRRORS.ERRORNAME = eRRORNAME;
            return eRRORS;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property ERRORCODE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ERRORCODE
        {
            get
            {
                return _ERRORCODE;
            }
            set
            {
                if (_ERRORCODE != value)
                {
                    OnERRORCODEChanging(value);
                    ReportPropertyChanging("ERRORCODE");
                    _ERRORCODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ERRORCODE");
                    OnERRORCODEChanged();
                }
            }
        }
        private global::System.Decimal _ERRORCODE;
        partial void OnERRORCODEChanging(global::System.Decimal value);
        partial void OnERRORCODEChanged();
    
        /// <summary>
        /// There are no comments for Property ERRORNAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ERRORNAME
        {
            get
            {
                return _ERRORNAME;
            }
            set
            {
                OnERRORNAMEChanging(value);
                ReportPropertyChanging("ERRORNAME");
                _ERRORNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERRORNAME");
                OnERRORNAMEChanged();
            }
        }
        private global::System.String _ERRORNAME;
        partial void OnERRORNAMEChanging(global::System.String value);
        partial void OnERRORNAMEChanged();
    
        /// <summary>
        /// There are no comments for Property ERRORDESCRIPTION in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ERRORDESCRIPTION
        {
            get
            {
                return _ERRORDESCRIPTION;
            }
            set
            {
                OnERRORDESCRIPTIONChanging(value);
                ReportPropertyChanging("ERRORDESCRIPTION");
                _ERRORDESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERRORDESCRIPTION");
                OnERRORDESCRIPTIONChanged();
            }
        }
        private global::System.String _ERRORDESCRIPTION;
        partial void OnERRORDESCRIPTIONChanging(global::System.String value);
        partial void OnERRORDESCRIPTIONChanged();
    
        /// <summary>
        /// There are no comments for Property ERRORNAME_KZ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ERRORNAME_KZ
        {
            get
            {
                return _ERRORNAME_KZ;
            }
            set
            {
                OnERRORNAME_KZChanging(value);
                ReportPropertyChanging("ERRORNAME_KZ");
                _ERRORNAME_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERRORNAME_KZ");
                OnERRORNAME_KZChanged();
            }
        }
        private global::System.String _ERRORNAME_KZ;
        partial void OnERRORNAME_KZChanging(global::System.String value);
        partial void OnERRORNAME_KZChanged();
    
        /// <summary>
        /// There are no comments for Property ERRORDESCRIPTION_KZ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ERRORDESCRIPTION_KZ
        {
            get
            {
                return _ERRORDESCRIPTION_KZ;
            }
            set
            {
                OnERRORDESCRIPTION_KZChanging(value);
                ReportPropertyChanging("ERRORDESCRIPTION_KZ");
                _ERRORDESCRIPTION_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERRORDESCRIPTION_KZ");
                OnERRORDESCRIPTION_KZChanged();
            }
        }
        private global::System.String _ERRORDESCRIPTION_KZ;
        partial void OnERRORDESCRIPTION_KZChanging(global::System.String value);
        partial void OnERRORDESCRIPTION_KZChanged();
    
        /// <summary>
        /// There are no comments for Property ERRORNAME_EN in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ERRORNAME_EN
        {
            get
            {
                return _ERRORNAME_EN;
            }
            set
            {
                OnERRORNAME_ENChanging(value);
                ReportPropertyChanging("ERRORNAME_EN");
                _ERRORNAME_EN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERRORNAME_EN");
                OnERRORNAME_ENChanged();
            }
        }
        private global::System.String _ERRORNAME_EN;
        partial void OnERRORNAME_ENChanging(global::System.String value);
        partial void OnERRORNAME_ENChanged();
    
        /// <summary>
        /// There are no comments for Property ERRORDESCRIPTION_EN in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ERRORDESCRIPTION_EN
        {
            get
            {
                return _ERRORDESCRIPTION_EN;
            }
            set
            {
                OnERRORDESCRIPTION_ENChanging(value);
                ReportPropertyChanging("ERRORDESCRIPTION_EN");
                _ERRORDESCRIPTION_EN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERRORDESCRIPTION_EN");
                OnERRORDESCRIPTION_ENChanged();
            }
        }
        private global::System.String _ERRORDESCRIPTION_EN;
        partial void OnERRORDESCRIPTION_ENChanging(global::System.String value);
        partial void OnERRORDESCRIPTION_ENChanged();
    
        /// <summary>
        /// There are no comments for Property STATUS in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                OnSTATUSChanging(value);
                ReportPropertyChanging("STATUS");
                _STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATUS");
                OnSTATUSChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _STATUS;
        partial void OnSTATUSChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnSTATUSChanged();

        #endregion

    }

    #endregion
    
}

#pragma warning restore 1591
