/*
 * Registers the SLCModel associations and defines DOCUMENT_FIELD, the entity class Entity
 * Framework materializes and tracks for the DOCUMENT_FIELD entity set. The assembly attributes
 * declare each association with its role names and multiplicities. The navigation properties on
 * DOCUMENT_FIELD look up related entities by those same association and role strings, so a rename
 * in one place must be made in the other. Scalar setters notify the change tracker around each
 * assignment and check nullability through StructuralObject.SetValidValue. A document field links
 * to itself as parent and children, to one MESSAGES_VERSIONS, and to many rule rows.
 */
#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.DOCUMENT_FIELD), "DOCUMENT_FIELD1", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.SLC.DOCUMENT_FIELD))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_DF_MESSAGES_VERSIONS", "MESSAGES_VERSIONS", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.MESSAGES_VERSIONS), "DOCUMENT_FIELD", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.SLC.DOCUMENT_FIELD), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SR_DOCUMENT_FIELD", "DOCUMENT_FIELD", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.DOCUMENT_FIELD), "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRD_DOCUMENT_FIELD", "DOCUMENT_FIELD", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.DOCUMENT_FIELD), "SLK_RULE_DERIVEDVALUE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_DERIVEDVALUE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRDV_SLK_DOCUMENT_FIELD", "DOCUMENT_FIELD", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.DOCUMENT_FIELD), "SLK_RULE_DIRECTORYVALUE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_DIRECTORYVALUE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRB_SLK_RULE", "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), "SLK_RULE_BOOLEANVALUE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_BOOLEANVALUE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRD_SLK_RULE", "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), "SLK_RULE_DATAFORMAT", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_DATAFORMAT), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), "SLK_RULE_DERIVEDVALUE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_DERIVEDVALUE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRDV_SLK_RULE", "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), "SLK_RULE_DIRECTORYVALUE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_DIRECTORYVALUE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRN_SLK_RULE", "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), "SLK_RULE_NUMERICVALUE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_NUMERICVALUE), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("SLCModel", "FK_SRR_SLK_RULE", "SLK_RULE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE), "SLK_RULE_REQUIREMENT", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.SLC.SLK_RULE_REQUIREMENT), true)]

#endregion

namespace DALDATIX.Core.DAL.EF.SLC
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// With IsReference=true, DataContract serialization writes a shared object once and refers to
    /// it afterwards, so the parent/child self-links and back-references round-trip without endless
    /// recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="DOCUMENT_FIELD")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DOCUMENT_FIELD : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Sets every property the model marks non-nullable, so the new entity passes the
        /// SetValidValue checks. DEFAULT_VALUE, DATACODE and CONTEXT stay null and all
        /// relationships stay empty, including MESSAGES_VERSIONS, whose end is declared One.
        /// </summary>
        public static DOCUMENT_FIELD CreateDOCUMENT_FIELD(string id, string vERSIONCODE, string nAME, string nAME_KZ, string dATA_TYPE, decimal pRIORITY, string xPATH, short xUSE_EXTRACODE)
        {
            DOCUMENT_FIELD dOCUMENT_FIELD = new DOCUMENT_FIELD();
            // Key values belong here, before the entity is added to a context, because Entity
            // Framework refuses key changes on tracked entities.
            dOCUMENT_FIELD.ID = id;
            dOCUMENT_FIELD.VERSIONCODE = vERSIONCODE;
            dOCUMENT_FIELD.NAME = nAME;
            dOCUMENT_FIELD.NAME_KZ = nAME_KZ;
            dOCUMENT_FIELD.DATA_TYPE = dATA_TYPE;
            dOCUMENT_FIELD.PRIORITY = pRIORITY;
            dOCUMENT_FIELD.XPATH = xPATH;
            dOCUMENT_FIELD.XUSE_EXTRACODE = xUSE_EXTRACODE;
            return dOCUMENT_FIELD;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// ID and VERSIONCODE are both flagged EntityKeyProperty=true, so the pair forms the
        /// composite key used for identity resolution and lookups by key.
        /// </summary>
        private string _ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard makes reassigning the current key a no-op. A real change on a
                // tracked entity is rejected by Entity Framework, since key properties are fixed
                // once tracked.
                if (_ID != value)
                {
                    // Changing must come before the assignment so the tracker can capture the
                    // original value; Changed then marks the property modified and raises
                    // PropertyChanged.
                    this.ReportPropertyChanging("ID");
                    // Passing false declares the value non-nullable: a null throws
                    // ConstraintException here, after ReportPropertyChanging has already fired.
                    _ID = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        private string _VERSIONCODE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string VERSIONCODE
        {
            get
            {
                return _VERSIONCODE;
            }
            set
            {
                if (_VERSIONCODE != value)
                {
                    this.ReportPropertyChanging("VERSIONCODE");
                    _VERSIONCODE = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("VERSIONCODE");
                }
            }
        }

        private string _NAME;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                // Unlike the key setters there is no equality check, so assigning the same NAME
                // still marks the property modified and includes it in the next update.
                this.ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("NAME");
            }
        }

        private string _NAME_KZ;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NAME_KZ
        {
            get
            {
                return _NAME_KZ;
            }
            set
            {
                this.ReportPropertyChanging("NAME_KZ");
                _NAME_KZ = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("NAME_KZ");
            }
        }

        private string _DEFAULT_VALUE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DEFAULT_VALUE
        {
            get
            {
                return _DEFAULT_VALUE;
            }
            set
            {
                this.ReportPropertyChanging("DEFAULT_VALUE");
                // Passing true matches IsNullable=true above, so DEFAULT_VALUE can be set to null
                // or cleared.
                _DEFAULT_VALUE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEFAULT_VALUE");
            }
        }

        private string _DATA_TYPE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DATA_TYPE
        {
            get
            {
                return _DATA_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("DATA_TYPE");
                _DATA_TYPE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DATA_TYPE");
            }
        }

        private Nullable<decimal> _DATACODE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> DATACODE
        {
            get
            {
                return _DATACODE;
            }
            set
            {
                this.ReportPropertyChanging("DATACODE");
                // Value-type overloads take no nullability flag: Nullable<decimal> already lets
                // null through, while plain decimal and short fields cannot hold null.
                _DATACODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATACODE");
            }
        }

        private string _CONTEXT;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CONTEXT
        {
            get
            {
                return _CONTEXT;
            }
            set
            {
                this.ReportPropertyChanging("CONTEXT");
                _CONTEXT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CONTEXT");
            }
        }

        /// <summary>
        /// An entity built with new rather than the factory keeps PRIORITY at 0, which is a valid
        /// value, so nothing flags that it was never set.
        /// </summary>
        private decimal _PRIORITY;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal PRIORITY
        {
            get
            {
                return _PRIORITY;
            }
            set
            {
                this.ReportPropertyChanging("PRIORITY");
                _PRIORITY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PRIORITY");
            }
        }

        private string _XPATH;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string XPATH
        {
            get
            {
                return _XPATH;
            }
            set
            {
                this.ReportPropertyChanging("XPATH");
                _XPATH = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("XPATH");
            }
        }

        private short _XUSE_EXTRACODE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short XUSE_EXTRACODE
        {
            get
            {
                return _XUSE_EXTRACODE;
            }
            set
            {
                this.ReportPropertyChanging("XUSE_EXTRACODE");
                _XUSE_EXTRACODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("XUSE_EXTRACODE");
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep navigation properties out of XML and SOAP serialization,
        /// which would otherwise follow the parent/child cycle. DataMember keeps them in
        /// DataContract serialization, where IsReference handles the cycle.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD1")]
        public EntityCollection<DOCUMENT_FIELD> DOCUMENT_FIELD1
        {
            get
            {
                // Children of this field in FK_DF_DOCUMENT_FIELD, read through role
                // DOCUMENT_FIELD1. If field A is the parent of B and C, A.DOCUMENT_FIELD1 holds B
                // and C, and B.DOCUMENT_FIELD2 and C.DOCUMENT_FIELD2 both return A.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DOCUMENT_FIELD>("SLCModel.FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD1");
            }
            set
            {
                // A null value is ignored, so the existing collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DOCUMENT_FIELD>("SLCModel.FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD1", value);
                }
            }
        }

        /// <summary>
        /// Parent of this field, read through role DOCUMENT_FIELD at the ZeroOrOne end; null means
        /// the field has no parent. The association carries no foreign-key flag, so the link lives
        /// only in the relationship manager and no scalar parent property exists.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD")]
        public DOCUMENT_FIELD DOCUMENT_FIELD2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value;
            }
            // Assigning null removes the parent link. Assigning another field moves this one into
            // that field's DOCUMENT_FIELD1, since both properties read the same association.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value = value;
            }
        }

        /// <summary>
        /// Returns the reference object itself, for calls such as Load or checks of IsLoaded;
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DOCUMENT_FIELD> DOCUMENT_FIELD2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_DF_DOCUMENT_FIELD", "DOCUMENT_FIELD", value);
                }
            }
        }

        /// <summary>
        /// The MESSAGES_VERSIONS end is One and the association is flagged as a foreign-key
        /// association, so each document field points to exactly one message version.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_DF_MESSAGES_VERSIONS", "MESSAGES_VERSIONS")]
        public MESSAGES_VERSIONS MESSAGES_VERSIONS
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESSAGES_VERSIONS>("SLCModel.FK_DF_MESSAGES_VERSIONS", "MESSAGES_VERSIONS").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESSAGES_VERSIONS>("SLCModel.FK_DF_MESSAGES_VERSIONS", "MESSAGES_VERSIONS").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESSAGES_VERSIONS> MESSAGES_VERSIONSReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESSAGES_VERSIONS>("SLCModel.FK_DF_MESSAGES_VERSIONS", "MESSAGES_VERSIONS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESSAGES_VERSIONS>("SLCModel.FK_DF_MESSAGES_VERSIONS", "MESSAGES_VERSIONS", value);
                }
            }
        }

        /// <summary>
        /// DOCUMENT_FIELD sits at the One end of FK_SR_DOCUMENT_FIELD, so each SLK_RULE belongs to
        /// exactly one field, while a field may have any number of rules, including none.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SR_DOCUMENT_FIELD", "SLK_RULE")]
        public EntityCollection<SLK_RULE> SLK_RULE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SLK_RULE>("SLCModel.FK_SR_DOCUMENT_FIELD", "SLK_RULE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SLK_RULE>("SLCModel.FK_SR_DOCUMENT_FIELD", "SLK_RULE", value);
                }
            }
        }

        /// <summary>
        /// Derived values point to their field through FK_SRD_DOCUMENT_FIELD and, separately, to
        /// exactly one rule through FK_SRDERIVEDVALUE_SLK_RULE. Each derived value therefore
        /// carries two required links.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRD_DOCUMENT_FIELD", "SLK_RULE_DERIVEDVALUE")]
        public EntityCollection<SLK_RULE_DERIVEDVALUE> SLK_RULE_DERIVEDVALUE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SLK_RULE_DERIVEDVALUE>("SLCModel.FK_SRD_DOCUMENT_FIELD", "SLK_RULE_DERIVEDVALUE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SLK_RULE_DERIVEDVALUE>("SLCModel.FK_SRD_DOCUMENT_FIELD", "SLK_RULE_DERIVEDVALUE", value);
                }
            }
        }

        /// <summary>
        /// Here the DOCUMENT_FIELD end is ZeroOrOne, so a directory-value row may have no field at
        /// all. Such rows appear in no field's collection and can only be reached through their
        /// rule or the context's set.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRDV_SLK_DOCUMENT_FIELD", "SLK_RULE_DIRECTORYVALUE")]
        public EntityCollection<SLK_RULE_DIRECTORYVALUE> SLK_RULE_DIRECTORYVALUE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SLK_RULE_DIRECTORYVALUE>("SLCModel.FK_SRDV_SLK_DOCUMENT_FIELD", "SLK_RULE_DIRECTORYVALUE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SLK_RULE_DIRECTORYVALUE>("SLCModel.FK_SRDV_SLK_DOCUMENT_FIELD", "SLK_RULE_DIRECTORYVALUE", value);
                }
            }
        }

        #endregion
    }
}
