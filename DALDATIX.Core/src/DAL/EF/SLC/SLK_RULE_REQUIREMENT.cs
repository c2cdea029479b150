/*
 * Maps one row of the SLCModel entity set SLK_RULE_REQUIREMENT to an Entity Framework EntityObject
 * keyed by RULE_ID, whose six string columns are all required. Scalar setters run a partial
 * Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue with nullability false,
 * the field write, ReportPropertyChanged and a partial Changed hook. As a result, assigning null
 * to any of the strings throws a ConstraintException. The SLK_RULE navigation property and
 * SLK_RULEReference both reach the FK_SRR_SLK_RULE association through the entity's
 * RelationshipManager, so reading or writing either touches the same related end.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF.SLC
{
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE_REQUIREMENT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SLK_RULE_REQUIREMENT : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SLK_RULE_REQUIREMENT object.
        /// </summary>
        /// <param name="rULE_ID">Initial value of the RULE_ID property.</param>
        /// <param name="mAKES_SENSE_PREDICATE">Initial value of the MAKES_SENSE_PREDICATE property.</param>
        /// <param name="iS_REQUIRED_PREDICATE">Initial value of the IS_REQUIRED_PREDICATE property.</param>
        /// <param name="eRROR_TEMPLATE">Initial value of the ERROR_TEMPLATE property.</param>
        /// <param name="eRROR_TEMPLATE_KZ">Initial value of the ERROR_TEMPLATE_KZ property.</param>
        /// <param name="nON_SENSE_ERROR_TEMPLATE">Initial value of the NON_SENSE_ERROR_TEMPLATE property.</param>
        /// <param name="nON_SENSE_ERROR_TEMPLATE_KZ">Initial value of the NON_SENSE_ERROR_TEMPLATE_KZ property.</param>
        public static SLK_RULE_REQUIREMENT CreateSLK_RULE_REQUIREMENT(global::System.Decimal rULE_ID, global::System.String mAKES_SENSE_PREDICATE, global::System.String iS_REQUIRED_PREDICATE, global::System.String eRROR_TEMPLATE, global::System.String eRROR_TEMPLATE_KZ, global::System.String nON_SENSE_ERROR_TEMPLATE, global::System.String nON_SENSE_ERROR_TEMPLATE_KZ)
        {
            // The factory requires all seven non-nullable values, so a fully valid object is built
            // in one call. A null for any string argument throws ConstraintException at that
            // assignment, and the partly filled object is never returned.
            SLK_RULE_REQUIREMENT sLK_RULE_REQUIREMENT = new SLK_RULE_REQUIREMENT();
            sLK_RULE_REQUIREMENT.RULE_ID = rULE_ID;
            sLK_RULE_REQUIREMENT.MAKES_SENSE_PREDICATE = mAKES_SENSE_PREDICATE;
            sLK_RULE_REQUIREMENT.IS_REQUIRED_PREDICATE = iS_REQUIRED_PREDICATE;
            sLK_RULE_REQUIREMENT.ERROR_TEMPLATE = eRROR_TEMPLATE;
            sLK_RULE_REQUIREMENT.ERROR_TEMPLATE_KZ = eRROR_TEMPLATE_KZ;
            sLK_RULE_REQUIREMENT.NON_SENSE_ERROR_TEMPLATE = nON_SENSE_ERROR_TEMPLATE;
            sLK_RULE_REQUIREMENT.NON_SENSE_ERROR_TEMPLATE_KZ = nON_SENSE_ERROR_TEMPLATE_KZ;
            return sLK_RULE_REQUIREMENT;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Sole entity key, so two objects with the same RULE_ID cannot be attached to one context
        /// at once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RULE_ID
        {
            get
            {
                return _RULE_ID;
            }
            set
            {
                // Equal values skip notification; decimal equality ignores scale, so assigning
                // 3.00m over 3m changes nothing.
                if (_RULE_ID != value)
                {
                    OnRULE_IDChanging(value);
                    // On a tracked entity that is not in the Added state, a key change throws
                    // InvalidOperationException here, before the field is written.
                    ReportPropertyChanging("RULE_ID");
                    _RULE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RULE_ID");
                    OnRULE_IDChanged();
                }
            }
        }
        private global::System.Decimal _RULE_ID;
        partial void OnRULE_IDChanging(global::System.Decimal value);
        partial void OnRULE_IDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MAKES_SENSE_PREDICATE
        {
            get
            {
                return _MAKES_SENSE_PREDICATE;
            }
            set
            {
                // The hook runs first, so an implementation can reject the value by throwing while
                // the entity is unchanged.
                OnMAKES_SENSE_PREDICATEChanging(value);
                ReportPropertyChanging("MAKES_SENSE_PREDICATE");
                // The false flag makes null throw ConstraintException, though an empty string
                // still passes.
                _MAKES_SENSE_PREDICATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MAKES_SENSE_PREDICATE");
                OnMAKES_SENSE_PREDICATEChanged();
            }
        }
        /// <summary>
        /// Backing field; writing it directly bypasses both change tracking and the nullability
        /// check.
        /// </summary>
        private global::System.String _MAKES_SENSE_PREDICATE;
        partial void OnMAKES_SENSE_PREDICATEChanging(global::System.String value);
        partial void OnMAKES_SENSE_PREDICATEChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IS_REQUIRED_PREDICATE
        {
            get
            {
                return _IS_REQUIRED_PREDICATE;
            }
            set
            {
                OnIS_REQUIRED_PREDICATEChanging(value);
                ReportPropertyChanging("IS_REQUIRED_PREDICATE");
                _IS_REQUIRED_PREDICATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IS_REQUIRED_PREDICATE");
                OnIS_REQUIRED_PREDICATEChanged();
            }
        }
        private global::System.String _IS_REQUIRED_PREDICATE;
        partial void OnIS_REQUIRED_PREDICATEChanging(global::System.String value);
        partial void OnIS_REQUIRED_PREDICATEChanged();
    
        /// <summary>
        /// ERROR_TEMPLATE and ERROR_TEMPLATE_KZ are separate required columns, so each must be set
        /// and neither falls back to the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE
        {
            get
            {
                return _ERROR_TEMPLATE;
            }
            set
            {
                OnERROR_TEMPLATEChanging(value);
                ReportPropertyChanging("ERROR_TEMPLATE");
                // false rejects null, so a template cannot be cleared, only replaced.
                _ERROR_TEMPLATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE");
                OnERROR_TEMPLATEChanged();
            }
        }
        private global::System.String _ERROR_TEMPLATE;
        partial void OnERROR_TEMPLATEChanging(global::System.String value);
        partial void OnERROR_TEMPLATEChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE_KZ
        {
            get
            {
                return _ERROR_TEMPLATE_KZ;
            }
            set
            {
                OnERROR_TEMPLATE_KZChanging(value);
                ReportPropertyChanging("ERROR_TEMPLATE_KZ");
                _ERROR_TEMPLATE_KZ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE_KZ");
                OnERROR_TEMPLATE_KZChanged();
            }
        }
        private global::System.String _ERROR_TEMPLATE_KZ;
        partial void OnERROR_TEMPLATE_KZChanging(global::System.String value);
        partial void OnERROR_TEMPLATE_KZChanged();
    
        /// <summary>
        /// NON_SENSE_ERROR_TEMPLATE is required independently of ERROR_TEMPLATE; the factory
        /// demands both pairs.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NON_SENSE_ERROR_TEMPLATE
        {
            get
            {
                return _NON_SENSE_ERROR_TEMPLATE;
            }
            set
            {
                OnNON_SENSE_ERROR_TEMPLATEChanging(value);
                ReportPropertyChanging("NON_SENSE_ERROR_TEMPLATE");
                _NON_SENSE_ERROR_TEMPLATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NON_SENSE_ERROR_TEMPLATE");
                OnNON_SENSE_ERROR_TEMPLATEChanged();
            }
        }
        private global::System.String _NON_SENSE_ERROR_TEMPLATE;
        partial void OnNON_SENSE_ERROR_TEMPLATEChanging(global::System.String value);
        partial void OnNON_SENSE_ERROR_TEMPLATEChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NON_SENSE_ERROR_TEMPLATE_KZ
        {
            get
            {
                return _NON_SENSE_ERROR_TEMPLATE_KZ;
            }
            set
            {
                OnNON_SENSE_ERROR_TEMPLATE_KZChanging(value);
                ReportPropertyChanging("NON_SENSE_ERROR_TEMPLATE_KZ");
                // Same null rejection as the other templates; the field keeps its old value when
                // the check throws.
                _NON_SENSE_ERROR_TEMPLATE_KZ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NON_SENSE_ERROR_TEMPLATE_KZ");
                OnNON_SENSE_ERROR_TEMPLATE_KZChanged();
            }
        }
        private global::System.String _NON_SENSE_ERROR_TEMPLATE_KZ;
        partial void OnNON_SENSE_ERROR_TEMPLATE_KZChanging(global::System.String value);
        partial void OnNON_SENSE_ERROR_TEMPLATE_KZChanged();
        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// XmlSerializer and SOAP formatting ignore this property, while data contract
        /// serialization keeps it. XML output therefore carries only the scalar columns, and
        /// DataContractSerializer includes the related rule, with IsReference writing a shared
        /// instance only once.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRR_SLK_RULE", "SLK_RULE")]
        public SLK_RULE SLK_RULE
        {
            get
            {
                // Reads the association's EntityReference and returns its Value, which is null
                // when no related rule is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE").Value;
            }
            // Setting Value through the same reference updates the relationship on both ends, and
            // assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this from property grids; it exposes the EntityReference itself,
        /// for example for Load or IsLoaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE> SLK_RULEReference
        {
            get
            {
                // Uses the same relationship manager call as the SLK_RULE getter, so both
                // properties work on one reference per entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE");
            }
            set
            {
                // A null is ignored and the existing reference stays. Otherwise
                // InitializeRelatedReference installs the given reference, which lets data
                // contract deserialization restore the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE", value);
                }
            }
        }
        #endregion
    }
}
