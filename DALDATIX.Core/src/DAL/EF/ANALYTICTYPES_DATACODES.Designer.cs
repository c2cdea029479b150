#pragma warning disable 1591

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'ANALYTICTYPES_DATACODES' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="ANALYTICTYPES_DATACODES")]
    public partial class ANALYTICTYPES_DATACODES : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ANALYTICTYPES_DATACODES object.
        /// </summary>
        /// <param name="dATACODE">Initial value of the DATACODE property.</param>
        /// <param name="dATADESCR">Initial value of the DATADESCR property.</param>
        public static ANALYTICTYPES_DATACODES CreateANALYTICTYPES_DATACODES(global::System.Decimal dATACODE, global::System.String dATADESCR)
        {
            ANALYTICTYPES_DATACODES aNALYTICTYPES_DATACODES = new ANALYTICTYPES_DATACODES();
            aNALYTICTYPES_DATACODES.DATACODE = dATACODE;
            aNALYTICTYPES_DATACODES.DATADESCR = dATADESCR;
            return aNALYTICTYPES_DATACODES;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property DATACODE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal DATACODE
        {
            get
            {
                return _DATACODE;
            }
            set
            {
                if (_DATACODE != value)
                {
                    OnDATACODEChanging(value);
                    ReportPropertyChanging("DATACODE");
                    _DATACODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DATACODE");
                    OnDATACODEChanged();
                }
            }
        }
        private global::System.Decimal _DATACODE;
        partial void OnDATACODEChanging(global::System.Decimal value);
        partial void OnDATACODEChanged();
    
        /// <summary>
        /// There are no comments for Property DATADESCR in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DATADESCR
        {
            get
            {
                return _DATADESCR;
            }
            set
            {
                if (_DATADESCR != value)
                {
                    OnDATADESCRChanging(value);
                    ReportPropertyChanging("DATADESCR");
                    _DATADESCR = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DATADESCR");
                    OnDATADESCRChanged();
                }
            }
        }
        private global::System.String _DATADESCR;
        partial void OnDATADESCRChanging(global::System.String value);
        partial void OnDATADESCRChanged();

        #endregion
    }

    #endregion
    
}

#pragma warning restore 1591
