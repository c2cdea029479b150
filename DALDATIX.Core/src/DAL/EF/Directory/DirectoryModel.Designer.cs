#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("DirectoryModel", "SYS_C0011895", "ANALYTICTYPES", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.Directory.ANALYTICTYPES), "ANALYTICCODES", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.Directory.ANALYTICCODES), true)]
[assembly: EdmRelationshipAttribute("DirectoryModel", "SYS_C0011890", "ANALYTICTYPES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.Directory.ANALYTICTYPES), "ANALYTICTYPES1", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.Directory.ANALYTICTYPES), true)]
[assembly: EdmRelationshipAttribute("DirectoryModel", "FM1_REV_ANALYTICTYPES", "FM1_REVISION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.Directory.FM1_REVISION), "ANALYTICTYPES", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.Directory.ANALYTICTYPES))]

#endregion

namespace DALDATIX.Core.DAL.EF.Directory
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DirectoryModel", Name="ANALYTICTYPES")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ANALYTICTYPES : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ANALYTICTYPES object.
        /// </summary>
        /// <param name="aNALYTICTYPE">Initial value of the ANALYTICTYPE property.</param>
        /// <param name="dATACODE">Initial value of the DATACODE property.</param>
        /// <param name="nAME">Initial value of the NAME property.</param>
        /// <param name="iS_LOCAL">Initial value of the IS_LOCAL property.</param>
        public static ANALYTICTYPES CreateANALYTICTYPES(decimal aNALYTICTYPE, decimal dATACODE, global::System.String nAME, global::System.Int16 iS_LOCAL)
        {
            ANALYTICTYPES analyticTypes = new ANALYTICTYPES();
            analyticTypes.ANALYTICTYPE = aNALYTICTYPE;
            analyticTypes.DATACODE = dATACODE;
            analyticTypes.NAME = nAME;
            analyticTypes.IS_LOCAL = iS_LOCAL;
            return analyticTypes;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ANALYTICTYPE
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
        private decimal _ANALYTICTYPE;
        partial void OnANALYTICTYPEChanging(decimal value);
        partial void OnANALYTICTYPEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal DATACODE
        {
            get
            {
                return _DATACODE;
            }
            set
            {
                OnDATACODEChanging(value);
                ReportPropertyChanging("DATACODE");
                _DATACODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATACODE");
                OnDATACODEChanged();
            }
        }
        private decimal _DATACODE;
        partial void OnDATACODEChanging(decimal value);
        partial void OnDATACODEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CHILDTYPE
        {
            get
            {
                return _CHILDTYPE;
            }
            set
            {
                OnCHILDTYPEChanging(value);
                ReportPropertyChanging("CHILDTYPE");
                _CHILDTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHILDTYPE");
                OnCHILDTYPEChanged();
            }
        }
        private Nullable<decimal> _CHILDTYPE;
        partial void OnCHILDTYPEChanging(Nullable<decimal> value);
        partial void OnCHILDTYPEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> START_DATE
        {
            get
            {
                return _START_DATE;
            }
            set
            {
                OnSTART_DATEChanging(value);
                ReportPropertyChanging("START_DATE");
                _START_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("START_DATE");
                OnSTART_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _START_DATE;
        partial void OnSTART_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnSTART_DATEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 IS_LOCAL
        {
            get
            {
                return _IS_LOCAL;
            }
            set
            {
                OnIS_LOCALChanging(value);
                ReportPropertyChanging("IS_LOCAL");
                _IS_LOCAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IS_LOCAL");
                OnIS_LOCALChanged();
            }
        }
        private global::System.Int16 _IS_LOCAL;
        partial void OnIS_LOCALChanging(global::System.Int16 value);
        partial void OnIS_LOCALChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DirectoryModel", "SYS_C0011895", "ANALYTICCODES")]
        public EntityCollection<ANALYTICCODES> ANALYTICCODES
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ANALYTICCODES>("DirectoryModel.SYS_C0011895", "ANALYTICCODES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ANALYTICCODES>("DirectoryModel.SYS_C0011895", "ANALYTICCODES", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DirectoryModel", "SYS_C0011890", "ANALYTICTYPES1")]
        public EntityCollection<ANALYTICTYPES> ANALYTICTYPES1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ANALYTICTYPES>("DirectoryModel.SYS_C0011890", "ANALYTICTYPES1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ANALYTICTYPES>("DirectoryModel.SYS_C0011890", "ANALYTICTYPES1", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DirectoryModel", "SYS_C0011890", "ANALYTICTYPES")]
        public ANALYTICTYPES ANALYTICTYPES2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011890", "ANALYTICTYPES").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011890", "ANALYTICTYPES").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ANALYTICTYPES> ANALYTICTYPES2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011890", "ANALYTICTYPES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011890", "ANALYTICTYPES", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DirectoryModel", "FM1_REV_ANALYTICTYPES", "FM1_REVISION")]
        public EntityCollection<FM1_REVISION> FM1_REVISION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FM1_REVISION>("DirectoryModel.FM1_REV_ANALYTICTYPES", "FM1_REVISION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FM1_REVISION>("DirectoryModel.FM1_REV_ANALYTICTYPES", "FM1_REVISION", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DirectoryModel", Name="ANALYTICTYPES_EXPORT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ANALYTICTYPES_EXPORT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ANALYTICTYPES_EXPORT object.
        /// </summary>
        /// <param name="dATACODE">Initial value of the DATACODE property.</param>
        /// <param name="eXPORTABLE_ARMSFM">Initial value of the EXPORTABLE_ARMSFM property.</param>
        /// <param name="eXPORTABLE_WEBSFM">Initial value of the EXPORTABLE_WEBSFM property.</param>
        /// <param name="eXPORTABLE_BIS">Initial value of the EXPORTABLE_BIS property.</param>
        public static ANALYTICTYPES_EXPORT CreateANALYTICTYPES_EXPORT(decimal dATACODE, global::System.Int16 eXPORTABLE_ARMSFM, global::System.Int16 eXPORTABLE_WEBSFM, global::System.Int16 eXPORTABLE_BIS)
        {
            ANALYTICTYPES_EXPORT analyticTypes_EXPORT = new ANALYTICTYPES_EXPORT();
            analyticTypes_EXPORT.DATACODE = dATACODE;
            analyticTypes_EXPORT.EXPORTABLE_ARMSFM = eXPORTABLE_ARMSFM;
            analyticTypes_EXPORT.EXPORTABLE_WEBSFM = eXPORTABLE_WEBSFM;
            analyticTypes_EXPORT.EXPORTABLE_BIS = eXPORTABLE_BIS;
            return analyticTypes_EXPORT;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal DATACODE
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
        private decimal _DATACODE;
        partial void OnDATACODEChanging(decimal value);
        partial void OnDATACODEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 EXPORTABLE_ARMSFM
        {
            get
            {
                return _EXPORTABLE_ARMSFM;
            }
            set
            {
                OnEXPORTABLE_ARMSFMChanging(value);
                ReportPropertyChanging("EXPORTABLE_ARMSFM");
                _EXPORTABLE_ARMSFM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXPORTABLE_ARMSFM");
                OnEXPORTABLE_ARMSFMChanged();
            }
        }
        private global::System.Int16 _EXPORTABLE_ARMSFM;
        partial void OnEXPORTABLE_ARMSFMChanging(global::System.Int16 value);
        partial void OnEXPORTABLE_ARMSFMChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 EXPORTABLE_WEBSFM
        {
            get
            {
                return _EXPORTABLE_WEBSFM;
            }
            set
            {
                OnEXPORTABLE_WEBSFMChanging(value);
                ReportPropertyChanging("EXPORTABLE_WEBSFM");
                _EXPORTABLE_WEBSFM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXPORTABLE_WEBSFM");
                OnEXPORTABLE_WEBSFMChanged();
            }
        }
        private global::System.Int16 _EXPORTABLE_WEBSFM;
        partial void OnEXPORTABLE_WEBSFMChanging(global::System.Int16 value);
        partial void OnEXPORTABLE_WEBSFMChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 EXPORTABLE_BIS
        {
            get
            {
                return _EXPORTABLE_BIS;
            }
            set
            {
                OnEXPORTABLE_BISChanging(value);
                ReportPropertyChanging("EXPORTABLE_BIS");
                _EXPORTABLE_BIS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXPORTABLE_BIS");
                OnEXPORTABLE_BISChanged();
            }
        }
        private global::System.Int16 _EXPORTABLE_BIS;
        partial void OnEXPORTABLE_BISChanging(global::System.Int16 value);
        partial void OnEXPORTABLE_BISChanged();
        #endregion
        
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DirectoryModel", Name="FM1_REVISION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class FM1_REVISION : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FM1_REVISION object.
        /// </summary>
        /// <param name="fM1_REVISION_GUID">Initial value of the FM1_REVISION_GUID property.</param>
        /// <param name="fM1_VERSION">Initial value of the FM1_VERSION property.</param>
        /// <param name="sTART_DATE">Initial value of the START_DATE property.</param>
        /// <param name="fM1_REVISION_ID">Initial value of the FM1_REVISION_ID property.</param>
        public static FM1_REVISION CreateFM1_REVISION(global::System.String fM1_REVISION_GUID, decimal fM1_VERSION, global::System.DateTime sTART_DATE, decimal fM1_REVISION_ID)
        {
            FM1_REVISION fM1_REVISION = new FM1_REVISION();
            fM1_REVISION.FM1_REVISION_GUID = fM1_REVISION_GUID;
            fM1_REVISION.FM1_VERSION = fM1_VERSION;
            fM1_REVISION.START_DATE = sTART_DATE;
            fM1_REVISION.FM1_REVISION_ID = fM1_REVISION_ID;
            return fM1_REVISION;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FM1_REVISION_GUID
        {
            get
            {
                return _FM1_REVISION_GUID;
            }
            set
            {
                if (_FM1_REVISION_GUID != value)
                {
                    OnFM1_REVISION_GUIDChanging(value);
                    ReportPropertyChanging("FM1_REVISION_GUID");
                    _FM1_REVISION_GUID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FM1_REVISION_GUID");
                    OnFM1_REVISION_GUIDChanged();
                }
            }
        }
        private global::System.String _FM1_REVISION_GUID;
        partial void OnFM1_REVISION_GUIDChanging(global::System.String value);
        partial void OnFM1_REVISION_GUIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal FM1_VERSION
        {
            get
            {
                return _FM1_VERSION;
            }
            set
            {
                OnFM1_VERSIONChanging(value);
                ReportPropertyChanging("FM1_VERSION");
                _FM1_VERSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FM1_VERSION");
                OnFM1_VERSIONChanged();
            }
        }
        private decimal _FM1_VERSION;
        partial void OnFM1_VERSIONChanging(decimal value);
        partial void OnFM1_VERSIONChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime START_DATE
        {
            get
            {
                return _START_DATE;
            }
            set
            {
                OnSTART_DATEChanging(value);
                ReportPropertyChanging("START_DATE");
                _START_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("START_DATE");
                OnSTART_DATEChanged();
            }
        }
        private global::System.DateTime _START_DATE;
        partial void OnSTART_DATEChanging(global::System.DateTime value);
        partial void OnSTART_DATEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> END_DATE
        {
            get
            {
                return _END_DATE;
            }
            set
            {
                OnEND_DATEChanging(value);
                ReportPropertyChanging("END_DATE");
                _END_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("END_DATE");
                OnEND_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _END_DATE;
        partial void OnEND_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnEND_DATEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal FM1_REVISION_ID
        {
            get
            {
                return _FM1_REVISION_ID;
            }
            set
            {
                OnFM1_REVISION_IDChanging(value);
                ReportPropertyChanging("FM1_REVISION_ID");
                _FM1_REVISION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FM1_REVISION_ID");
                OnFM1_REVISION_IDChanged();
            }
        }
        private decimal _FM1_REVISION_ID;
        partial void OnFM1_REVISION_IDChanging(decimal value);
        partial void OnFM1_REVISION_IDChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DirectoryModel", "FM1_REV_ANALYTICTYPES", "ANALYTICTYPES")]
        public EntityCollection<ANALYTICTYPES> ANALYTICTYPES
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ANALYTICTYPES>("DirectoryModel.FM1_REV_ANALYTICTYPES", "ANALYTICTYPES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ANALYTICTYPES>("DirectoryModel.FM1_REV_ANALYTICTYPES", "ANALYTICTYPES", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}

#pragma warning restore 1591
