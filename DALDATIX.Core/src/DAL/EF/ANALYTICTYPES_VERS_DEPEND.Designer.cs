#pragma warning disable 1591

using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'ANALYTICTYPES_VERS_DEPEND' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="ANALYTICTYPES_VERS_DEPEND")]
    public partial class ANALYTICTYPES_VERS_DEPEND : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ANALYTICTYPES_VERS_DEPEND object.
        /// </summary>
        /// <param name="dATACODE">Initial value of the DATACODE property.</param>
        /// <param name="vERSION">Initial value of the VERSION property.</param>
        /// <param name="aNALYTICTYPE">Initial value of the ANALYTICTYPE property.</param>
        public static ANALYTICTYPES_VERS_DEPEND CreateANALYTICTYPES_VERS_DEPEND(global::System.Decimal dATACODE, global::System.Decimal vERSION, global::System.Decimal aNALYTICTYPE)
        {
            ANALYTICTYPES_VERS_DEPEND aNALYTICTYPES_VERS_DEPEND = new ANALYTICTYPES_VERS_DEPEND();
            aNALYTICTYPES_VERS_DEPEND.DATACODE = dATACODE;
            aNALYTICTYPES_VERS_DEPEND.VERSION = vERSION;
            aNALYTICTYPES_VERS_DEPEND.ANALYTICTYPE = aNALYTICTYPE;
            return aNALYTICTYPES_VERS_DEPEND;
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
        /// There are no comments for Property VERSION in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal VERSION
        {
            get
            {
                return _VERSION;
            }
            set
            {
                if (_VERSION != value)
                {
                    OnVERSIONChanging(value);
                    ReportPropertyChanging("VERSION");
                    _VERSION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VERSION");
                    OnVERSIONChanged();
                }
            }
        }
        private global::System.Decimal _VERSION;
        partial void OnVERSIONChanging(global::System.Decimal value);
        partial void OnVERSIONChanged();
    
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model3", "ANAL_VERS_DEP_FK2", "ANALYTICTYPES")]
        public global::DALDATIX.Core.DAL.EF.ANALYTICTYPES ANALYTICTYPES
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES>("Model3.ANAL_VERS_DEP_FK2", "ANALYTICTYPES").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES>("Model3.ANAL_VERS_DEP_FK2", "ANALYTICTYPES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES> ANALYTICTYPESReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES>("Model3.ANAL_VERS_DEP_FK2", "ANALYTICTYPES");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES>("Model3.ANAL_VERS_DEP_FK2", "ANALYTICTYPES", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}

#pragma warning restore 1591
