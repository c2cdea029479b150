#pragma warning disable 1591

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'ANALYTICCODES' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="ANALYTICCODES")]
    public partial class ANALYTICCODES : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ANALYTICCODES object.
        /// </summary>
        /// <param name="aNALYTICTYPE">Initial value of the ANALYTICTYPE property.</param>
        /// <param name="aNALYTICCODE">Initial value of the ANALYTICCODE property.</param>
        /// <param name="nAME">Initial value of the NAME property.</param>
        public static ANALYTICCODES CreateANALYTICCODES(global::System.Decimal aNALYTICTYPE, global::System.Decimal aNALYTICCODE, global::System.String nAME)
        {
            ANALYTICCODES aNALYTICCODES = new ANALYTICCODES();
            aNALYTICCODES.ANALYTICTYPE = aNALYTICTYPE;
            aNALYTICCODES.ANALYTICCODE = aNALYTICCODE;
            aNALYTICCODES.NAME = nAME;
            return aNALYTICCODES;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property ANALYTICTYPE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ANALYTICTYPE
        {
            get
            {
                return _ANALYTICTYPE;
            }
            set
            {
                if (_ANALYTICTYPE != value)
                {
                    OnANALYTICTYPEChanging(value);
                    ReportPropertyChanging("ANALYTICTYPE");
                    _ANALYTICTYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ANALYTICTYPE");
                    OnANALYTICTYPEChanged();
                }
            }
        }
        private global::System.Decimal _ANALYTICTYPE;
        partial void OnANALYTICTYPEChanging(global::System.Decimal value);
        partial void OnANALYTICTYPEChanged();
    
        /// <summary>
        /// There are no comments for Property ANALYTICCODE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ANALYTICCODE
        {
            get
            {
                return _ANALYTICCODE;
            }
            set
            {
                if (_ANALYTICCODE != value)
                {
                    OnANALYTICCODEChanging(value);
                    ReportPropertyChanging("ANALYTICCODE");
                    _ANALYTICCODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ANALYTICCODE");
                    OnANALYTICCODEChanged();
                }
            }
        }
        private global::System.Decimal _ANALYTICCODE;
        partial void OnANALYTICCODEChanging(global::System.Decimal value);
        partial void OnANALYTICCODEChanged();
    
        /// <summary>
        /// There are no comments for Property NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// There are no comments for Property SHORTNAME in the schema.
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
        /// There are no comments for Property NAME_KZ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME_KZ
        {
            get
            {
                return _NAME_KZ;
            }
            set
            {
                OnNAME_KZChanging(value);
                ReportPropertyChanging("NAME_KZ");
                _NAME_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME_KZ");
                OnNAME_KZChanged();
            }
        }
        private global::System.String _NAME_KZ;
        partial void OnNAME_KZChanging(global::System.String value);
        partial void OnNAME_KZChanged();
    
        /// <summary>
        /// There are no comments for Property SHORTNAME_KZ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SHORTNAME_KZ
        {
            get
            {
                return _SHORTNAME_KZ;
            }
            set
            {
                OnSHORTNAME_KZChanging(value);
                ReportPropertyChanging("SHORTNAME_KZ");
                _SHORTNAME_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHORTNAME_KZ");
                OnSHORTNAME_KZChanged();
            }
        }
        private global::System.String _SHORTNAME_KZ;
        partial void OnSHORTNAME_KZChanging(global::System.String value);
        partial void OnSHORTNAME_KZChanged();

        #endregion
    }

    #endregion
    
}

#pragma warning restore 1591
