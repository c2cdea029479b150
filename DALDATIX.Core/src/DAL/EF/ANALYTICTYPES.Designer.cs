#pragma warning disable 1591

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Model3", "ANAL_VERS_DEP_FK2", "ANALYTICTYPES", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.ANALYTICTYPES), "ANALYTICTYPES_VERS_DEPEND", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.ANALYTICTYPES_VERS_DEPEND), true)]

#endregion

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'ANALYTICTYPES' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="ANALYTICTYPES")]
    public partial class ANALYTICTYPES : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ANALYTICTYPES object.
        /// </summary>
        /// <param name="aNALYTICTYPE">Initial value of the ANALYTICTYPE property.</param>
        /// <param name="nAME">Initial value of the NAME property.</param>
        public static ANALYTICTYPES CreateANALYTICTYPES(global::System.Decimal aNALYTICTYPE, global::System.String nAME)
        {
            ANALYTICTYPES aNALYTICTYPES = new ANALYTICTYPES();
            aNALYTICTYPES.ANALYTICTYPE = aNALYTICTYPE;
            aNALYTICTYPES.NAME = nAME;
            return aNALYTICTYPES;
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
        /// There are no comments for Property RELATIONTYPE1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> RELATIONTYPE1
        {
            get
            {
                return _RELATIONTYPE1;
            }
            set
            {
                OnRELATIONTYPE1Changing(value);
                ReportPropertyChanging("RELATIONTYPE1");
                _RELATIONTYPE1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RELATIONTYPE1");
                OnRELATIONTYPE1Changed();
            }
        }
        private global::System.Nullable<global::System.Decimal> _RELATIONTYPE1;
        partial void OnRELATIONTYPE1Changing(global::System.Nullable<global::System.Decimal> value);
        partial void OnRELATIONTYPE1Changed();
    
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model3", "ANAL_VERS_DEP_FK2", "ANALYTICTYPES_VERS_DEPEND")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES_VERS_DEPEND> ANALYTICTYPES_VERS_DEPEND
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES_VERS_DEPEND>("Model3.ANAL_VERS_DEP_FK2", "ANALYTICTYPES_VERS_DEPEND");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DALDATIX.Core.DAL.EF.ANALYTICTYPES_VERS_DEPEND>("Model3.ANAL_VERS_DEP_FK2", "ANALYTICTYPES_VERS_DEPEND", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}

#pragma warning restore 1591
