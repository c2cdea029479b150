/*
 * Defines Entity Framework ObjectContext entity types for four rule variants in the SLCModel
 * conceptual model: SLK_RULE_DATAFORMAT, SLK_RULE_DERIVEDVALUE, SLK_RULE_DIRECTORYVALUE and
 * SLK_RULE_NUMERICVALUE. Each type is keyed by a decimal RULE_ID and linked to an SLK_RULE; the
 * derived-value and directory-value rules are also linked to a DOCUMENT_FIELD. Every scalar setter
 * follows the same sequence: report the coming change to the tracker, store the value after a
 * nullability check, then report that the change is done. Navigation properties hold no fields of
 * their own and go through the RelationshipManager by association and role name. Static factory
 * methods fill exactly the members the model marks as non-nullable.
 */
namespace DALDATIX.Core.DAL.EF.SLC
{
    #region Objekte
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE_DATAFORMAT")]
    [global::System.Serializable()]
    public partial class SLK_RULE_DATAFORMAT : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory-Methode
        
        /// <summary>
        /// Erstellen Sie ein neues SLK_RULE_DATAFORMAT-Objekt.
        /// </summary>
        /// <param name="rULE_ID">Anfänglicher Wert der Eigenschaft "RULE_ID".</param>
        /// <param name="pREDICATE">Anfänglicher Wert der Eigenschaft "PREDICATE".</param>
        public static SLK_RULE_DATAFORMAT CreateSLK_RULE_DATAFORMAT(global::System.Decimal rULE_ID, global::System.String pREDICATE)
        {
            // The factory uses the parameterless constructor and then assigns through the public
            // setters rather than the backing fields, so each argument passes the same nullability
            // check as a later assignment would. The new object is not attached to any context, so
            // only the property-change events fire. For example, CreateSLK_RULE_DATAFORMAT(7m,
            // null) stores 7 as RULE_ID, then the PREDICATE setter throws a ConstraintException
            // and no object is returned.
            SLK_RULE_DATAFORMAT sLK_RULE_DATAFORMAT = new SLK_RULE_DATAFORMAT();
            // A fresh instance starts with RULE_ID 0, so passing 0 hits the setter's equality
            // guard and raises no notifications. Any other value is stored and reported.
            sLK_RULE_DATAFORMAT.RULE_ID = rULE_ID;
            // PREDICATE is the only required string of this entity. DATA_FORMAT, LENGTH and all
            // template fields stay null until a caller sets them, which their nullable mapping
            // allows.
            sLK_RULE_DATAFORMAT.PREDICATE = pREDICATE;
            return sLK_RULE_DATAFORMAT;
        }

        #endregion
        #region Primitive Eigenschaften
        
        /// <summary>
        /// Backing field for the entity key. Its default of 0 is what a newly constructed object
        /// holds until the factory or a caller assigns a key.
        /// </summary>
        private global::System.Decimal _RULE_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RULE_ID
        {
            get
            {
                return _RULE_ID;
            }
            set
            {
                // Only a real change is reported. The framework refuses to change a key member of
                // an entity it tracks in a state other than Added. This guard lets code assign the
                // same key again without reaching that check. For example, on a tracked entity
                // with key 12, assigning 12 does nothing, while assigning 13 reaches
                // ReportPropertyChanging and is rejected there.
                if (_RULE_ID != value)
                {
                    // The change must be reported before the field is written, so the tracker and
                    // any PropertyChanging listeners still see the old value.
                    // ReportPropertyChanged comes after the write so they can read the new one.
                    ReportPropertyChanging("RULE_ID");
                    // For a decimal, SetValidValue performs no check and returns the value
                    // unchanged. The call keeps this setter in the same shape as the string
                    // setters.
                    _RULE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RULE_ID");
                }
            }
        }
        
        /// <summary>
        /// Backing field of an optional string. Null is a valid stored value here because the
        /// setter passes true as the nullability flag.
        /// </summary>
        private global::System.String _DATA_FORMAT;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DATA_FORMAT
        {
            get
            {
                return _DATA_FORMAT;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check. Every assignment, even
                // of the identical string, is reported as a change, so on a tracked entity
                // DATA_FORMAT is marked modified and included in the next update.
                ReportPropertyChanging("DATA_FORMAT");
                // The second argument says whether null is allowed. With true, null is stored.
                // With false, SetValidValue throws a ConstraintException for null before the field
                // is touched.
                _DATA_FORMAT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DATA_FORMAT");
            }
        }
        
        /// <summary>
        /// A null LENGTH means no length is stored. SetValidValue for Nullable&lt;decimal&gt;
        /// passes both null and any number through unchanged, so nothing here limits the range of
        /// LENGTH.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _LENGTH;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> LENGTH
        {
            get
            {
                return _LENGTH;
            }
            set
            {
                // Assigning null clears the length and is still reported as a change, just like
                // assigning a number.
                ReportPropertyChanging("LENGTH");
                _LENGTH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LENGTH");
            }
        }
        
        /// <summary>
        /// Optional string, stored exactly as given. The setter neither trims it nor checks it
        /// against any list of allowed values.
        /// </summary>
        private global::System.String _LENGTH_OPERATOR;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LENGTH_OPERATOR
        {
            get
            {
                return _LENGTH_OPERATOR;
            }
            set
            {
                ReportPropertyChanging("LENGTH_OPERATOR");
                _LENGTH_OPERATOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LENGTH_OPERATOR");
            }
        }
        
        /// <summary>
        /// ERROR_TEMPLATE is nullable in this entity, but required in the other three entity types
        /// of this file. Code that copies values between them must respect the difference.
        /// </summary>
        private global::System.String _ERROR_TEMPLATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE
        {
            get
            {
                return _ERROR_TEMPLATE;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE");
                _ERROR_TEMPLATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERROR_TEMPLATE");
            }
        }
        
        /// <summary>
        /// ERROR_TEMPLATE_KZ is optional here as well. Nothing in this class requires it to be set
        /// together with ERROR_TEMPLATE; either can be null on its own.
        /// </summary>
        private global::System.String _ERROR_TEMPLATE_KZ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE_KZ
        {
            get
            {
                return _ERROR_TEMPLATE_KZ;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE_KZ");
                _ERROR_TEMPLATE_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERROR_TEMPLATE_KZ");
            }
        }
        
        /// <summary>
        /// A second, independent optional template. Setting LENGTH_ERROR_TEMPLATE does not touch
        /// ERROR_TEMPLATE, and the reverse also holds.
        /// </summary>
        private global::System.String _LENGTH_ERROR_TEMPLATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LENGTH_ERROR_TEMPLATE
        {
            get
            {
                return _LENGTH_ERROR_TEMPLATE;
            }
            set
            {
                ReportPropertyChanging("LENGTH_ERROR_TEMPLATE");
                // Like the other optional strings, this is reported as modified on every
                // assignment, including an assignment of null or of the same text.
                _LENGTH_ERROR_TEMPLATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LENGTH_ERROR_TEMPLATE");
            }
        }
        
        /// <summary>
        /// Optional companion of LENGTH_ERROR_TEMPLATE. This class does not enforce any link
        /// between the two.
        /// </summary>
        private global::System.String _LENGTH_ERROR_TEMPLATE_KZ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LENGTH_ERROR_TEMPLATE_KZ
        {
            get
            {
                return _LENGTH_ERROR_TEMPLATE_KZ;
            }
            set
            {
                ReportPropertyChanging("LENGTH_ERROR_TEMPLATE_KZ");
                _LENGTH_ERROR_TEMPLATE_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LENGTH_ERROR_TEMPLATE_KZ");
            }
        }
        
        /// <summary>
        /// PREDICATE is the one required string of SLK_RULE_DATAFORMAT. It is mapped with
        /// IsNullable=false, and the factory method takes it as a parameter for that reason.
        /// </summary>
        private global::System.String _PREDICATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PREDICATE
        {
            get
            {
                return _PREDICATE;
            }
            set
            {
                // ReportPropertyChanging runs before SetValidValue. When null is assigned, the
                // changing notification has already fired when the exception leaves the setter;
                // the field keeps its old value and no changed notification follows.
                ReportPropertyChanging("PREDICATE");
                // The false here must stay in step with IsNullable=false on the attribute above.
                // Changing only one of them makes the in-memory check and the model metadata
                // disagree about whether null is allowed.
                _PREDICATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PREDICATE");
            }
        }

        #endregion
    
        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRD_SLK_RULE", "SLK_RULE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SLK_RULE SLK_RULE
        {
            // Reads the SLK_RULE end of association FK_SRD_SLK_RULE through the relationship
            // manager. The association and role strings must match the SLCModel metadata exactly,
            // or the lookup fails at run time. Value is whatever the reference currently holds, so
            // it can be null when the related rule has not been loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE").Value;
            }
            // Assigning a rule replaces the related SLK_RULE. Assigning null removes the
            // relationship on this side, and a tracked context applies that on the next save.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE").Value = value;
            }
        }
        /// <summary>
        /// Gibt das EntityReference-Objekt für einen bestimmten Navigationseigenschaftennamen zurück.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SLK_RULE> SLK_RULEReference
        {
            // Returns the EntityReference itself rather than its target. This gives callers Load,
            // IsLoaded and EntityKey, which the plain navigation property cannot offer.
            // Browsable(false) hides it from designers.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE");
            }
            set
            {
                // A null reference is ignored, so the existing reference stays in place. A
                // non-null one is adopted through InitializeRelatedReference, which is intended
                // for restoring a reference, for example after DataContract deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE_DERIVEDVALUE")]
    [global::System.Serializable()]
    public partial class SLK_RULE_DERIVEDVALUE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory-Methode
        
        /// <summary>
        /// Erstellen Sie ein neues SLK_RULE_DERIVEDVALUE-Objekt.
        /// </summary>
        /// <param name="rULE_ID">Anfänglicher Wert der Eigenschaft "RULE_ID".</param>
        /// <param name="pREDICATE">Anfänglicher Wert der Eigenschaft "PREDICATE".</param>
        /// <param name="eRROR_TEMPLATE">Anfänglicher Wert der Eigenschaft "ERROR_TEMPLATE".</param>
        /// <param name="eRROR_TEMPLATE_KZ">Anfänglicher Wert der Eigenschaft "ERROR_TEMPLATE_KZ".</param>
        /// <param name="oPERATOR">Anfänglicher Wert der Eigenschaft "OPERATOR".</param>
        /// <param name="sAMPLE_FIELD_ID">Anfänglicher Wert der Eigenschaft "SAMPLE_FIELD_ID".</param>
        /// <param name="sAMPLE_VERSIONCODE">Anfänglicher Wert der Eigenschaft "SAMPLE_VERSIONCODE".</param>
        public static SLK_RULE_DERIVEDVALUE CreateSLK_RULE_DERIVEDVALUE(global::System.Decimal rULE_ID, global::System.String pREDICATE, global::System.String eRROR_TEMPLATE, global::System.String eRROR_TEMPLATE_KZ, global::System.String oPERATOR, global::System.String sAMPLE_FIELD_ID, global::System.String sAMPLE_VERSIONCODE)
        {
            // In SLK_RULE_DERIVEDVALUE every string is required, so a null for any of the six
            // string arguments makes the matching setter throw. The assignments run in order: a
            // null OPERATOR, for example, fails after RULE_ID, PREDICATE and both templates are
            // already set, and that object is never returned.
            SLK_RULE_DERIVEDVALUE sLK_RULE_DERIVEDVALUE = new SLK_RULE_DERIVEDVALUE();
            sLK_RULE_DERIVEDVALUE.RULE_ID = rULE_ID;
            sLK_RULE_DERIVEDVALUE.PREDICATE = pREDICATE;
            sLK_RULE_DERIVEDVALUE.ERROR_TEMPLATE = eRROR_TEMPLATE;
            sLK_RULE_DERIVEDVALUE.ERROR_TEMPLATE_KZ = eRROR_TEMPLATE_KZ;
            sLK_RULE_DERIVEDVALUE.OPERATOR = oPERATOR;
            sLK_RULE_DERIVEDVALUE.SAMPLE_FIELD_ID = sAMPLE_FIELD_ID;
            sLK_RULE_DERIVEDVALUE.SAMPLE_VERSIONCODE = sAMPLE_VERSIONCODE;
            return sLK_RULE_DERIVEDVALUE;
        }

        #endregion
        #region Primitive Eigenschaften
        
        /// <summary>
        /// Key backing field. It follows the same default and guard rules as RULE_ID in
        /// SLK_RULE_DATAFORMAT.
        /// </summary>
        private global::System.Decimal _RULE_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RULE_ID
        {
            get
            {
                return _RULE_ID;
            }
            set
            {
                // The key is written only when it differs from the stored value. This keeps a
                // same-value assignment on a tracked entity from reaching the framework's refusal
                // to change a key.
                if (_RULE_ID != value)
                {
                    ReportPropertyChanging("RULE_ID");
                    _RULE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RULE_ID");
                }
            }
        }
        
        /// <summary>
        /// Required, as in the data-format rule. Its setter passes false, so null is rejected.
        /// </summary>
        private global::System.String _PREDICATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PREDICATE
        {
            get
            {
                return _PREDICATE;
            }
            set
            {
                ReportPropertyChanging("PREDICATE");
                _PREDICATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PREDICATE");
            }
        }
        
        /// <summary>
        /// Required here, although the ERROR_TEMPLATE of SLK_RULE_DATAFORMAT is nullable. The
        /// factory method therefore takes it as a parameter.
        /// </summary>
        private global::System.String _ERROR_TEMPLATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE
        {
            get
            {
                return _ERROR_TEMPLATE;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE");
                // With false as the flag, assigning null throws a ConstraintException. The
                // changing notification has already fired, and the field keeps its old value.
                _ERROR_TEMPLATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE");
            }
        }
        
        private global::System.String _ERROR_TEMPLATE_KZ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE_KZ
        {
            get
            {
                return _ERROR_TEMPLATE_KZ;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE_KZ");
                _ERROR_TEMPLATE_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE_KZ");
            }
        }
        
        /// <summary>
        /// Required text, stored verbatim. This class does not check its content or compare it
        /// against anything.
        /// </summary>
        private global::System.String _OPERATOR;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OPERATOR
        {
            get
            {
                return _OPERATOR;
            }
            set
            {
                ReportPropertyChanging("OPERATOR");
                _OPERATOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("OPERATOR");
            }
        }
        
        /// <summary>
        /// SAMPLE_FIELD_ID is a plain required scalar. This class's code does not copy it to or
        /// from the DOCUMENT_FIELD navigation property, so a caller who changes one must look after
        /// the other.
        /// </summary>
        private global::System.String _SAMPLE_FIELD_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SAMPLE_FIELD_ID
        {
            get
            {
                return _SAMPLE_FIELD_ID;
            }
            set
            {
                ReportPropertyChanging("SAMPLE_FIELD_ID");
                _SAMPLE_FIELD_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SAMPLE_FIELD_ID");
            }
        }
        
        /// <summary>
        /// Required companion of SAMPLE_FIELD_ID, stored as text. Like the other non-key setters,
        /// it reports a change on every assignment.
        /// </summary>
        private global::System.String _SAMPLE_VERSIONCODE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SAMPLE_VERSIONCODE
        {
            get
            {
                return _SAMPLE_VERSIONCODE;
            }
            set
            {
                ReportPropertyChanging("SAMPLE_VERSIONCODE");
                _SAMPLE_VERSIONCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SAMPLE_VERSIONCODE");
            }
        }

        #endregion
    
        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRD_DOCUMENT_FIELD", "DOCUMENT_FIELD")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOCUMENT_FIELD DOCUMENT_FIELD
        {
            // Reads the DOCUMENT_FIELD end of association FK_SRD_DOCUMENT_FIELD. This entity has
            // two navigations, each with its own association name. Swapping the strings would bind
            // a property to the wrong relationship without any compile-time error.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRD_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value;
            }
            // Assigning a field entity or null changes the FK_SRD_DOCUMENT_FIELD relationship. It
            // leaves SAMPLE_FIELD_ID and SAMPLE_VERSIONCODE as they are.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRD_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value = value;
            }
        }
        /// <summary>
        /// Gibt das EntityReference-Objekt für einen bestimmten Navigationseigenschaftennamen zurück.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DOCUMENT_FIELD> DOCUMENT_FIELDReference
        {
            // Gives access to the DOCUMENT_FIELD reference object, for example to call Load when
            // Value is still null.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRD_DOCUMENT_FIELD", "DOCUMENT_FIELD");
            }
            set
            {
                // A null assignment is skipped. Only a real reference object is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRD_DOCUMENT_FIELD", "DOCUMENT_FIELD", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SLK_RULE SLK_RULE
        {
            // Uses association FK_SRDERIVEDVALUE_SLK_RULE. This is a different association from
            // the one the data-format rule uses, even though the target role is also named
            // SLK_RULE.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE").Value = value;
            }
        }
        /// <summary>
        /// Gibt das EntityReference-Objekt für einen bestimmten Navigationseigenschaftennamen zurück.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SLK_RULE> SLK_RULEReference
        {
            // Returns the reference object for the FK_SRDERIVEDVALUE_SLK_RULE association. It is
            // backed by the same relationship manager entry as the SLK_RULE property above.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE");
            }
            set
            {
                // Null is ignored, so the reference already held by this entity stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE_DIRECTORYVALUE")]
    [global::System.Serializable()]
    public partial class SLK_RULE_DIRECTORYVALUE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory-Methode
        
        /// <summary>
        /// Erstellen Sie ein neues SLK_RULE_DIRECTORYVALUE-Objekt.
        /// </summary>
        /// <param name="rULE_ID">Anfänglicher Wert der Eigenschaft "RULE_ID".</param>
        /// <param name="eRROR_TEMPLATE">Anfänglicher Wert der Eigenschaft "ERROR_TEMPLATE".</param>
        /// <param name="eRROR_TEMPLATE_KZ">Anfänglicher Wert der Eigenschaft "ERROR_TEMPLATE_KZ".</param>
        public static SLK_RULE_DIRECTORYVALUE CreateSLK_RULE_DIRECTORYVALUE(global::System.Decimal rULE_ID, global::System.String eRROR_TEMPLATE, global::System.String eRROR_TEMPLATE_KZ)
        {
            // SLK_RULE_DIRECTORYVALUE requires only the key and the two error templates.
            // PARENT_FIELD_ID, PARENT_VERSIONCODE and both child templates start as null and may
            // stay that way.
            SLK_RULE_DIRECTORYVALUE sLK_RULE_DIRECTORYVALUE = new SLK_RULE_DIRECTORYVALUE();
            sLK_RULE_DIRECTORYVALUE.RULE_ID = rULE_ID;
            sLK_RULE_DIRECTORYVALUE.ERROR_TEMPLATE = eRROR_TEMPLATE;
            sLK_RULE_DIRECTORYVALUE.ERROR_TEMPLATE_KZ = eRROR_TEMPLATE_KZ;
            return sLK_RULE_DIRECTORYVALUE;
        }

        #endregion
        #region Primitive Eigenschaften
        
        private global::System.Decimal _RULE_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RULE_ID
        {
            get
            {
                return _RULE_ID;
            }
            set
            {
                // Same key guard as in the other entities. A different value on a tracked entity
                // is rejected when the change is reported, before the field changes.
                if (_RULE_ID != value)
                {
                    ReportPropertyChanging("RULE_ID");
                    _RULE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RULE_ID");
                }
            }
        }
        
        /// <summary>
        /// Required template for this rule type. A null value throws in the setter, including when
        /// it comes through the factory.
        /// </summary>
        private global::System.String _ERROR_TEMPLATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE
        {
            get
            {
                return _ERROR_TEMPLATE;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE");
                _ERROR_TEMPLATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE");
            }
        }
        
        /// <summary>
        /// Required like ERROR_TEMPLATE. The two are set together by the factory, but this class
        /// does not check them against each other.
        /// </summary>
        private global::System.String _ERROR_TEMPLATE_KZ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE_KZ
        {
            get
            {
                return _ERROR_TEMPLATE_KZ;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE_KZ");
                _ERROR_TEMPLATE_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE_KZ");
            }
        }
        
        /// <summary>
        /// Optional string. Null is stored as is, so a directory rule can exist without any parent
        /// field.
        /// </summary>
        private global::System.String _PARENT_FIELD_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PARENT_FIELD_ID
        {
            get
            {
                return _PARENT_FIELD_ID;
            }
            set
            {
                ReportPropertyChanging("PARENT_FIELD_ID");
                _PARENT_FIELD_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PARENT_FIELD_ID");
            }
        }
        
        /// <summary>
        /// Optional like PARENT_FIELD_ID. The setter accepts a value here even when PARENT_FIELD_ID
        /// is null, and the reverse.
        /// </summary>
        private global::System.String _PARENT_VERSIONCODE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PARENT_VERSIONCODE
        {
            get
            {
                return _PARENT_VERSIONCODE;
            }
            set
            {
                ReportPropertyChanging("PARENT_VERSIONCODE");
                _PARENT_VERSIONCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PARENT_VERSIONCODE");
            }
        }
        
        /// <summary>
        /// Optional template kept separately from the required ERROR_TEMPLATE. Null is allowed.
        /// </summary>
        private global::System.String _CHILD_ERROR_TEMPLATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CHILD_ERROR_TEMPLATE
        {
            get
            {
                return _CHILD_ERROR_TEMPLATE;
            }
            set
            {
                ReportPropertyChanging("CHILD_ERROR_TEMPLATE");
                _CHILD_ERROR_TEMPLATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHILD_ERROR_TEMPLATE");
            }
        }
        
        /// <summary>
        /// Optional companion of CHILD_ERROR_TEMPLATE. Its setter also passes true, so null is
        /// accepted.
        /// </summary>
        private global::System.String _CHILD_ERROR_TEMPLATE_KZ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CHILD_ERROR_TEMPLATE_KZ
        {
            get
            {
                return _CHILD_ERROR_TEMPLATE_KZ;
            }
            set
            {
                ReportPropertyChanging("CHILD_ERROR_TEMPLATE_KZ");
                _CHILD_ERROR_TEMPLATE_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHILD_ERROR_TEMPLATE_KZ");
            }
        }

        #endregion
    
        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRDV_SLK_DOCUMENT_FIELD", "DOCUMENT_FIELD")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOCUMENT_FIELD DOCUMENT_FIELD
        {
            // Uses association FK_SRDV_SLK_DOCUMENT_FIELD, which is distinct from the
            // FK_SRD_DOCUMENT_FIELD association used by the derived-value rule.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRDV_SLK_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value;
            }
            // Replaces or, with null, removes this rule's link to a DOCUMENT_FIELD.
            // PARENT_FIELD_ID is not touched.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRDV_SLK_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value = value;
            }
        }
        /// <summary>
        /// Gibt das EntityReference-Objekt für einen bestimmten Navigationseigenschaftennamen zurück.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DOCUMENT_FIELD> DOCUMENT_FIELDReference
        {
            get
            {
                // Exposes the reference object for the FK_SRDV_SLK_DOCUMENT_FIELD association, for
                // loading or key inspection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRDV_SLK_DOCUMENT_FIELD", "DOCUMENT_FIELD");
            }
            set
            {
                // Only a non-null reference is adopted. Null leaves the current reference
                // unchanged.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SRDV_SLK_DOCUMENT_FIELD", "DOCUMENT_FIELD", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRDV_SLK_RULE", "SLK_RULE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SLK_RULE SLK_RULE
        {
            // Reads the related rule through FK_SRDV_SLK_RULE. As with the other navigations, the
            // result is null until the reference is loaded or assigned.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE").Value = value;
            }
        }
        /// <summary>
        /// Gibt das EntityReference-Objekt für einen bestimmten Navigationseigenschaftennamen zurück.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SLK_RULE> SLK_RULEReference
        {
            get
            {
                // Same relationship manager entry as the SLK_RULE property, returned as the
                // EntityReference rather than its target.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE");
            }
            set
            {
                // Null is skipped, so the existing SLK_RULE reference survives an empty
                // assignment.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE_NUMERICVALUE")]
    [global::System.Serializable()]
    public partial class SLK_RULE_NUMERICVALUE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory-Methode
        
        /// <summary>
        /// Erstellen Sie ein neues SLK_RULE_NUMERICVALUE-Objekt.
        /// </summary>
        /// <param name="rULE_ID">Anfänglicher Wert der Eigenschaft "RULE_ID".</param>
        /// <param name="pREDICATE">Anfänglicher Wert der Eigenschaft "PREDICATE".</param>
        /// <param name="sAMPLE">Anfänglicher Wert der Eigenschaft "SAMPLE".</param>
        /// <param name="oPERATOR">Anfänglicher Wert der Eigenschaft "OPERATOR".</param>
        /// <param name="eRROR_TEMPLATE">Anfänglicher Wert der Eigenschaft "ERROR_TEMPLATE".</param>
        /// <param name="eRROR_TEMPLATE_KZ">Anfänglicher Wert der Eigenschaft "ERROR_TEMPLATE_KZ".</param>
        public static SLK_RULE_NUMERICVALUE CreateSLK_RULE_NUMERICVALUE(global::System.Decimal rULE_ID, global::System.String pREDICATE, global::System.Decimal sAMPLE, global::System.String oPERATOR, global::System.String eRROR_TEMPLATE, global::System.String eRROR_TEMPLATE_KZ)
        {
            // In SLK_RULE_NUMERICVALUE the required members are the key, PREDICATE, the decimal
            // SAMPLE, OPERATOR and both templates. For example, a call with 3m as the key, 10.5m
            // as SAMPLE and non-null strings yields RULE_ID 3 and SAMPLE 10.5, with all four
            // strings stored as given.
            SLK_RULE_NUMERICVALUE sLK_RULE_NUMERICVALUE = new SLK_RULE_NUMERICVALUE();
            sLK_RULE_NUMERICVALUE.RULE_ID = rULE_ID;
            sLK_RULE_NUMERICVALUE.PREDICATE = pREDICATE;
            // SAMPLE has no equality guard, so the factory always reports this assignment, even
            // for 0, which equals the default.
            sLK_RULE_NUMERICVALUE.SAMPLE = sAMPLE;
            sLK_RULE_NUMERICVALUE.OPERATOR = oPERATOR;
            sLK_RULE_NUMERICVALUE.ERROR_TEMPLATE = eRROR_TEMPLATE;
            sLK_RULE_NUMERICVALUE.ERROR_TEMPLATE_KZ = eRROR_TEMPLATE_KZ;
            return sLK_RULE_NUMERICVALUE;
        }

        #endregion
        #region Primitive Eigenschaften
        
        private global::System.Decimal _RULE_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RULE_ID
        {
            get
            {
                return _RULE_ID;
            }
            set
            {
                if (_RULE_ID != value)
                {
                    ReportPropertyChanging("RULE_ID");
                    _RULE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RULE_ID");
                }
            }
        }
        
        private global::System.String _PREDICATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PREDICATE
        {
            get
            {
                return _PREDICATE;
            }
            set
            {
                ReportPropertyChanging("PREDICATE");
                _PREDICATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PREDICATE");
            }
        }
        
        /// <summary>
        /// SAMPLE is a non-nullable decimal, so no null can reach it. A new object holds 0 until it
        /// is assigned.
        /// </summary>
        private global::System.Decimal _SAMPLE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal SAMPLE
        {
            get
            {
                return _SAMPLE;
            }
            set
            {
                // Unlike RULE_ID, SAMPLE is not part of the key. Every assignment, including the
                // same number, is reported and marks it modified on a tracked entity.
                ReportPropertyChanging("SAMPLE");
                // SetValidValue returns the decimal unchanged. Neither range nor scale is checked
                // here.
                _SAMPLE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SAMPLE");
            }
        }
        
        /// <summary>
        /// Required string. A null value is rejected by SetValidValue with false as the flag.
        /// </summary>
        private global::System.String _OPERATOR;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OPERATOR
        {
            get
            {
                return _OPERATOR;
            }
            set
            {
                ReportPropertyChanging("OPERATOR");
                _OPERATOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("OPERATOR");
            }
        }
        
        private global::System.String _ERROR_TEMPLATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE
        {
            get
            {
                return _ERROR_TEMPLATE;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE");
                // Required here, as in the derived-value and directory-value rules, and unlike in
                // the data-format rule.
                _ERROR_TEMPLATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE");
            }
        }
        
        private global::System.String _ERROR_TEMPLATE_KZ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ERROR_TEMPLATE_KZ
        {
            get
            {
                return _ERROR_TEMPLATE_KZ;
            }
            set
            {
                ReportPropertyChanging("ERROR_TEMPLATE_KZ");
                // Required like ERROR_TEMPLATE. A null value throws after the changing
                // notification has already fired.
                _ERROR_TEMPLATE_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE_KZ");
            }
        }

        #endregion
    
        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRN_SLK_RULE", "SLK_RULE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SLK_RULE SLK_RULE
        {
            get
            {
                // This is the only navigation of SLK_RULE_NUMERICVALUE. It reads the rule at the
                // SLK_RULE end of association FK_SRN_SLK_RULE, and the result is null while that
                // reference is unloaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE").Value = value;
            }
        }
        /// <summary>
        /// Gibt das EntityReference-Objekt für einen bestimmten Navigationseigenschaftennamen zurück.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SLK_RULE> SLK_RULEReference
        {
            get
            {
                // Returns the FK_SRN_SLK_RULE reference object itself, for example to check
                // IsLoaded or to call Load.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE");
            }
            set
            {
                // A null reference is ignored. A non-null one is installed through
                // InitializeRelatedReference, as in the other three entities.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
