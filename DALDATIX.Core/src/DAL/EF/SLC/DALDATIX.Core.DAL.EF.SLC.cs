/*
 * Defines three Entity Framework entity classes for the SLCModel conceptual model: a message
 * version record, a rule record, and a boolean-value record attached to a rule. Each class derives
 * from EntityObject, and every scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging to the change tracker, validation through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. Navigation properties keep no state of their
 * own. They read and write through the entity's RelationshipManager by association name, so both
 * ends of an association see the same link. Static Create methods build a detached instance by
 * setting only the non-nullable properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF.SLC
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="MESSAGES_VERSIONS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESSAGES_VERSIONS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESSAGES_VERSIONS object.
        /// </summary>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="vERSIONCODE">Initial value of the VERSIONCODE property.</param>
        /// <param name="bEGINDATE">Initial value of the BEGINDATE property.</param>
        /// <param name="vERSIONID">Initial value of the VERSIONID property.</param>
        public static MESSAGES_VERSIONS CreateMESSAGES_VERSIONS(global::System.Decimal mESS_TYPE, global::System.String vERSIONCODE, global::System.DateTime bEGINDATE, global::System.Decimal vERSIONID)
        {
            // Only the four non-nullable properties are set here. ENDDATE, MESSXMLSCHEMA,
            // OUTERXML, SHORTNAME, STATE and XML_SCHEMA stay null, and the DOCUMENT_FIELD
            // collection starts empty. Each assignment goes through the public setter, so hooks
            // and change reports run even though the new object belongs to no ObjectContext yet.
            // It is saved only after being added to one.
            MESSAGES_VERSIONS messages_VERSIONS = new MESSAGES_VERSIONS();
            messages_VERSIONS.MESS_TYPE = mESS_TYPE;
            // VERSIONCODE is the key, and its setter does nothing when the value equals the field.
            // The new object's field is null, so passing null here matches, the setter body is
            // skipped, and the key stays null without reaching the not-null check in
            // SetValidValue.
            messages_VERSIONS.VERSIONCODE = vERSIONCODE;
            messages_VERSIONS.BEGINDATE = bEGINDATE;
            messages_VERSIONS.VERSIONID = vERSIONID;
            return messages_VERSIONS;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                // The order is fixed. The Changing hook sees the incoming value first and can
                // throw to stop the assignment before anything is reported. ReportPropertyChanging
                // runs while the old value is still in the field. Then the field is replaced, and
                // ReportPropertyChanged and the Changed hook follow. Storing before
                // ReportPropertyChanging would leave the tracker seeing only the new value.
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                // There is no equality test on this non-key property, so assigning the value
                // already held still raises both change reports.
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        /// <summary>
        /// Backing field; it holds 0 until the setter or Create assigns it.
        /// </summary>
        private global::System.Decimal _MESS_TYPE;
        /// <summary>
        /// These partial hooks have no body here. If no other part of the partial class implements
        /// them, the compiler removes the calls, so the setter pays nothing for them.
        /// </summary>
        partial void OnMESS_TYPEChanging(global::System.Decimal value);
        partial void OnMESS_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String VERSIONCODE
        {
            get
            {
                return _VERSIONCODE;
            }
            set
            {
                // Because VERSIONCODE is marked EntityKeyProperty=true, this guard lets the
                // current value be written back, as Create or a deserializer may do, without any
                // hook or report. Only a different value reaches OnVERSIONCODEChanging and
                // ReportPropertyChanging.
                if (_VERSIONCODE != value)
                {
                    OnVERSIONCODEChanging(value);
                    ReportPropertyChanging("VERSIONCODE");
                    // The false argument declares the string non-nullable, so SetValidValue
                    // rejects null instead of storing it.
                    _VERSIONCODE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("VERSIONCODE");
                    OnVERSIONCODEChanged();
                }
            }
        }
        private global::System.String _VERSIONCODE;
        partial void OnVERSIONCODEChanging(global::System.String value);
        partial void OnVERSIONCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                OnBEGINDATEChanging(value);
                ReportPropertyChanging("BEGINDATE");
                // No range check is applied to the date; any DateTime value is stored as given.
                _BEGINDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGINDATE");
                OnBEGINDATEChanged();
            }
        }
        /// <summary>
        /// Until assigned, this holds default(DateTime), the minimum DateTime value, so Create is
        /// the usual way to give it a real start.
        /// </summary>
        private global::System.DateTime _BEGINDATE;
        partial void OnBEGINDATEChanging(global::System.DateTime value);
        partial void OnBEGINDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                OnENDDATEChanging(value);
                ReportPropertyChanging("ENDDATE");
                // ENDDATE is nullable, so null passes through SetValidValue and clears the value.
                // Nothing in this class compares it with BEGINDATE, so any pair of dates is
                // accepted.
                _ENDDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENDDATE");
                OnENDDATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _ENDDATE;
        partial void OnENDDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnENDDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal VERSIONID
        {
            get
            {
                return _VERSIONID;
            }
            set
            {
                // VERSIONID is an ordinary required column, not the key; the key of this entity is
                // VERSIONCODE. So VERSIONID has no equality guard, and every assignment is
                // reported.
                OnVERSIONIDChanging(value);
                ReportPropertyChanging("VERSIONID");
                _VERSIONID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERSIONID");
                OnVERSIONIDChanged();
            }
        }
        private global::System.Decimal _VERSIONID;
        partial void OnVERSIONIDChanging(global::System.Decimal value);
        partial void OnVERSIONIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESSXMLSCHEMA
        {
            get
            {
                return _MESSXMLSCHEMA;
            }
            set
            {
                OnMESSXMLSCHEMAChanging(value);
                ReportPropertyChanging("MESSXMLSCHEMA");
                // True marks the string as nullable, so null is stored as it is. OUTERXML and
                // SHORTNAME below follow the same rule.
                _MESSXMLSCHEMA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESSXMLSCHEMA");
                OnMESSXMLSCHEMAChanged();
            }
        }
        private global::System.String _MESSXMLSCHEMA;
        partial void OnMESSXMLSCHEMAChanging(global::System.String value);
        partial void OnMESSXMLSCHEMAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OUTERXML
        {
            get
            {
                return _OUTERXML;
            }
            set
            {
                OnOUTERXMLChanging(value);
                ReportPropertyChanging("OUTERXML");
                _OUTERXML = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OUTERXML");
                OnOUTERXMLChanged();
            }
        }
        private global::System.String _OUTERXML;
        partial void OnOUTERXMLChanging(global::System.String value);
        partial void OnOUTERXMLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> STATE
        {
            get
            {
                return _STATE;
            }
            set
            {
                OnSTATEChanging(value);
                ReportPropertyChanging("STATE");
                // STATE is a nullable decimal. Null and any decimal are accepted, and no set of
                // allowed values is enforced here.
                _STATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATE");
                OnSTATEChanged();
            }
        }
        private Nullable<global::System.Decimal> _STATE;
        partial void OnSTATEChanging(Nullable<global::System.Decimal> value);
        partial void OnSTATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] XML_SCHEMA
        {
            get
            {
                // Unlike every other getter in these classes, this one returns the stored array
                // through StructuralObject.GetValidValue, the read-side counterpart of the
                // SetValidValue call in the setter.
                return StructuralObject.GetValidValue(_XML_SCHEMA);
            }
            set
            {
                OnXML_SCHEMAChanging(value);
                ReportPropertyChanging("XML_SCHEMA");
                // The byte-array overload with true accepts null, so the column can be cleared by
                // assigning null.
                _XML_SCHEMA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_SCHEMA");
                OnXML_SCHEMAChanged();
            }
        }
        private global::System.Byte[] _XML_SCHEMA;
        partial void OnXML_SCHEMAChanging(global::System.Byte[] value);
        partial void OnXML_SCHEMAChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_DF_MESSAGES_VERSIONS", "DOCUMENT_FIELD")]
        public EntityCollection<DOCUMENT_FIELD> DOCUMENT_FIELD
        {
            get
            {
                // Nothing is stored in the entity itself. Each read asks the RelationshipManager
                // for the DOCUMENT_FIELD end of FK_DF_MESSAGES_VERSIONS, so the collection holds
                // whatever related DOCUMENT_FIELD entities have been added or loaded for this
                // version.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DOCUMENT_FIELD>("SLCModel.FK_DF_MESSAGES_VERSIONS", "DOCUMENT_FIELD");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the collection. A
                // non-null collection is passed to InitializeRelatedCollection to serve as this
                // end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DOCUMENT_FIELD>("SLCModel.FK_DF_MESSAGES_VERSIONS", "DOCUMENT_FIELD", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SLK_RULE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SLK_RULE object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="dOCUMENT_FIELD_ID">Initial value of the DOCUMENT_FIELD_ID property.</param>
        /// <param name="vERSIONCODE">Initial value of the VERSIONCODE property.</param>
        /// <param name="iS_ENABLED">Initial value of the IS_ENABLED property.</param>
        /// <param name="sYNC_WITH_ARM_GARRONO">Initial value of the SYNC_WITH_ARM_GARRONO property.</param>
        /// <param name="sYNC_WITH_WEB_SFM">Initial value of the SYNC_WITH_WEB_SFM property.</param>
        /// <param name="sYNC_WITH_ARM_SFM">Initial value of the SYNC_WITH_ARM_SFM property.</param>
        public static SLK_RULE CreateSLK_RULE(global::System.Decimal id, global::System.String dOCUMENT_FIELD_ID, global::System.String vERSIONCODE, global::System.Int16 iS_ENABLED, global::System.Int16 sYNC_WITH_ARM_GARRONO, global::System.Int16 sYNC_WITH_WEB_SFM, global::System.Int16 sYNC_WITH_ARM_SFM)
        {
            // All seven non-nullable properties are assigned; DESCRIPTION stays null and none of
            // the navigation references is set. Because ID has an equality guard and the new field
            // is 0, Create with id 0 skips the ID setter and raises no report for it. With id 5,
            // the full setter path runs.
            SLK_RULE sLK_RULE = new SLK_RULE();
            sLK_RULE.ID = id;
            sLK_RULE.DOCUMENT_FIELD_ID = dOCUMENT_FIELD_ID;
            sLK_RULE.VERSIONCODE = vERSIONCODE;
            sLK_RULE.IS_ENABLED = iS_ENABLED;
            sLK_RULE.SYNC_WITH_ARM_GARRONO = sYNC_WITH_ARM_GARRONO;
            sLK_RULE.SYNC_WITH_WEB_SFM = sYNC_WITH_WEB_SFM;
            sLK_RULE.SYNC_WITH_ARM_SFM = sYNC_WITH_ARM_SFM;
            return sLK_RULE;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the entity key. Assigning the value already held, for example 7 to an
                // entity whose ID is 7, returns at once. Only a different value goes on to the
                // hooks and ReportPropertyChanging.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Decimal _ID;
        partial void OnIDChanging(global::System.Decimal value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DOCUMENT_FIELD_ID
        {
            get
            {
                return _DOCUMENT_FIELD_ID;
            }
            set
            {
                // DOCUMENT_FIELD_ID is a required string, and false makes SetValidValue reject
                // null. It is a separate scalar from the DOCUMENT_FIELD navigation property below,
                // which goes through the FK_SR_DOCUMENT_FIELD association rather than this field.
                OnDOCUMENT_FIELD_IDChanging(value);
                ReportPropertyChanging("DOCUMENT_FIELD_ID");
                _DOCUMENT_FIELD_ID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DOCUMENT_FIELD_ID");
                OnDOCUMENT_FIELD_IDChanged();
            }
        }
        private global::System.String _DOCUMENT_FIELD_ID;
        partial void OnDOCUMENT_FIELD_IDChanging(global::System.String value);
        partial void OnDOCUMENT_FIELD_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String VERSIONCODE
        {
            get
            {
                return _VERSIONCODE;
            }
            set
            {
                // VERSIONCODE is not part of the key in this entity, so unlike
                // MESSAGES_VERSIONS.VERSIONCODE it has no equality guard, and writing the same
                // value still produces change reports. No navigation property in this class leads
                // to MESSAGES_VERSIONS.
                OnVERSIONCODEChanging(value);
                ReportPropertyChanging("VERSIONCODE");
                _VERSIONCODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("VERSIONCODE");
                OnVERSIONCODEChanged();
            }
        }
        private global::System.String _VERSIONCODE;
        partial void OnVERSIONCODEChanging(global::System.String value);
        partial void OnVERSIONCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 IS_ENABLED
        {
            get
            {
                return _IS_ENABLED;
            }
            set
            {
                // IS_ENABLED is stored as an Int16 rather than a bool. The setter accepts any
                // value from -32768 to 32767 and narrows it to no smaller set.
                OnIS_ENABLEDChanging(value);
                ReportPropertyChanging("IS_ENABLED");
                _IS_ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IS_ENABLED");
                OnIS_ENABLEDChanged();
            }
        }
        private global::System.Int16 _IS_ENABLED;
        partial void OnIS_ENABLEDChanging(global::System.Int16 value);
        partial void OnIS_ENABLEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SYNC_WITH_ARM_GARRONO
        {
            get
            {
                return _SYNC_WITH_ARM_GARRONO;
            }
            set
            {
                // The three SYNC_WITH_* properties follow the IS_ENABLED pattern. They are
                // required Int16 values with no range check, each reported to the change tracker
                // on every assignment.
                OnSYNC_WITH_ARM_GARRONOChanging(value);
                ReportPropertyChanging("SYNC_WITH_ARM_GARRONO");
                _SYNC_WITH_ARM_GARRONO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SYNC_WITH_ARM_GARRONO");
                OnSYNC_WITH_ARM_GARRONOChanged();
            }
        }
        private global::System.Int16 _SYNC_WITH_ARM_GARRONO;
        partial void OnSYNC_WITH_ARM_GARRONOChanging(global::System.Int16 value);
        partial void OnSYNC_WITH_ARM_GARRONOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SYNC_WITH_WEB_SFM
        {
            get
            {
                return _SYNC_WITH_WEB_SFM;
            }
            set
            {
                OnSYNC_WITH_WEB_SFMChanging(value);
                ReportPropertyChanging("SYNC_WITH_WEB_SFM");
                _SYNC_WITH_WEB_SFM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SYNC_WITH_WEB_SFM");
                OnSYNC_WITH_WEB_SFMChanged();
            }
        }
        private global::System.Int16 _SYNC_WITH_WEB_SFM;
        partial void OnSYNC_WITH_WEB_SFMChanging(global::System.Int16 value);
        partial void OnSYNC_WITH_WEB_SFMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SYNC_WITH_ARM_SFM
        {
            get
            {
                return _SYNC_WITH_ARM_SFM;
            }
            set
            {
                OnSYNC_WITH_ARM_SFMChanging(value);
                ReportPropertyChanging("SYNC_WITH_ARM_SFM");
                _SYNC_WITH_ARM_SFM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SYNC_WITH_ARM_SFM");
                OnSYNC_WITH_ARM_SFMChanged();
            }
        }
        private global::System.Int16 _SYNC_WITH_ARM_SFM;
        partial void OnSYNC_WITH_ARM_SFMChanging(global::System.Int16 value);
        partial void OnSYNC_WITH_ARM_SFMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                OnDESCRIPTIONChanging(value);
                ReportPropertyChanging("DESCRIPTION");
                // DESCRIPTION is the only nullable scalar of SLK_RULE, which is why it is also the
                // only one Create leaves unset.
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SR_DOCUMENT_FIELD", "DOCUMENT_FIELD")]
        public DOCUMENT_FIELD DOCUMENT_FIELD
        {
            get
            {
                // This reads the Value of the same EntityReference that DOCUMENT_FIELDReference
                // returns, under FK_SR_DOCUMENT_FIELD, so null means no DOCUMENT_FIELD is linked
                // in memory. Setting a field links this rule to it, and setting null removes the
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SR_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SR_DOCUMENT_FIELD", "DOCUMENT_FIELD").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DOCUMENT_FIELD> DOCUMENT_FIELDReference
        {
            get
            {
                // This exposes the EntityReference object itself rather than the related entity.
                // Callers can then use its members, such as Load, IsLoaded or EntityKey, without
                // going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SR_DOCUMENT_FIELD", "DOCUMENT_FIELD");
            }
            set
            {
                // Null is ignored. A non-null reference is handed to InitializeRelatedReference to
                // serve as this end of FK_SR_DOCUMENT_FIELD.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DOCUMENT_FIELD>("SLCModel.FK_SR_DOCUMENT_FIELD", "DOCUMENT_FIELD", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRB_SLK_RULE", "SLK_RULE_BOOLEANVALUE")]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public SLK_RULE_BOOLEANVALUE SLK_RULE_BOOLEANVALUE
        {
            get
            {
                // FK_SRB_SLK_RULE is the same association that SLK_RULE_BOOLEANVALUE.SLK_RULE uses
                // from the other side, so both views show one link. After
                // rule.SLK_RULE_BOOLEANVALUE = bv, bv.SLK_RULE returns rule. The property is a
                // single reference, so a rule holds at most one boolean-value entry.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_BOOLEANVALUE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE_BOOLEANVALUE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_BOOLEANVALUE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE_BOOLEANVALUE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE_BOOLEANVALUE> SLK_RULE_BOOLEANVALUEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_BOOLEANVALUE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE_BOOLEANVALUE");
            }
            set
            {
                // As with DOCUMENT_FIELDReference, a null assignment is skipped and the existing
                // reference object remains in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE_BOOLEANVALUE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE_BOOLEANVALUE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRD_SLK_RULE", "SLK_RULE_DATAFORMAT")]
        public SLK_RULE_DATAFORMAT SLK_RULE_DATAFORMAT
        {
            get
            {
                // The remaining detail pairs (data format, derived value, directory value, numeric
                // value and requirement) repeat the boolean-value pattern under their own
                // association names. A rule can therefore hold at most one entry of each of the
                // six kinds, and this class links the kinds independently of one another.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DATAFORMAT>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE_DATAFORMAT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DATAFORMAT>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE_DATAFORMAT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE_DATAFORMAT> SLK_RULE_DATAFORMATReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DATAFORMAT>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE_DATAFORMAT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE_DATAFORMAT>("SLCModel.FK_SRD_SLK_RULE", "SLK_RULE_DATAFORMAT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE_DERIVEDVALUE")]
        public SLK_RULE_DERIVEDVALUE SLK_RULE_DERIVEDVALUE
        {
            get
            {
                // The association name string must match the model exactly, because the
                // RelationshipManager looks the relationship up by this name, here
                // FK_SRDERIVEDVALUE_SLK_RULE.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DERIVEDVALUE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE_DERIVEDVALUE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DERIVEDVALUE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE_DERIVEDVALUE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE_DERIVEDVALUE> SLK_RULE_DERIVEDVALUEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DERIVEDVALUE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE_DERIVEDVALUE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE_DERIVEDVALUE>("SLCModel.FK_SRDERIVEDVALUE_SLK_RULE", "SLK_RULE_DERIVEDVALUE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRDV_SLK_RULE", "SLK_RULE_DIRECTORYVALUE")]
        public SLK_RULE_DIRECTORYVALUE SLK_RULE_DIRECTORYVALUE
        {
            get
            {
                // The directory-value link uses FK_SRDV_SLK_RULE. Getter and setter pass the same
                // name, so both always act on the same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DIRECTORYVALUE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE_DIRECTORYVALUE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DIRECTORYVALUE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE_DIRECTORYVALUE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE_DIRECTORYVALUE> SLK_RULE_DIRECTORYVALUEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_DIRECTORYVALUE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE_DIRECTORYVALUE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE_DIRECTORYVALUE>("SLCModel.FK_SRDV_SLK_RULE", "SLK_RULE_DIRECTORYVALUE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRN_SLK_RULE", "SLK_RULE_NUMERICVALUE")]
        public SLK_RULE_NUMERICVALUE SLK_RULE_NUMERICVALUE
        {
            get
            {
                // Assigning an SLK_RULE_NUMERICVALUE replaces any numeric-value entry previously
                // linked to this rule through FK_SRN_SLK_RULE, since the reference holds only one
                // entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_NUMERICVALUE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE_NUMERICVALUE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_NUMERICVALUE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE_NUMERICVALUE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE_NUMERICVALUE> SLK_RULE_NUMERICVALUEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_NUMERICVALUE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE_NUMERICVALUE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE_NUMERICVALUE>("SLCModel.FK_SRN_SLK_RULE", "SLK_RULE_NUMERICVALUE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRR_SLK_RULE", "SLK_RULE_REQUIREMENT")]
        public SLK_RULE_REQUIREMENT SLK_RULE_REQUIREMENT
        {
            get
            {
                // Reading returns null when no requirement entry is linked through
                // FK_SRR_SLK_RULE.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_REQUIREMENT>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE_REQUIREMENT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_REQUIREMENT>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE_REQUIREMENT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE_REQUIREMENT> SLK_RULE_REQUIREMENTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE_REQUIREMENT>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE_REQUIREMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE_REQUIREMENT>("SLCModel.FK_SRR_SLK_RULE", "SLK_RULE_REQUIREMENT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="SLK_RULE_BOOLEANVALUE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SLK_RULE_BOOLEANVALUE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SLK_RULE_BOOLEANVALUE object.
        /// </summary>
        /// <param name="rULE_ID">Initial value of the RULE_ID property.</param>
        /// <param name="eXPRESSION">Initial value of the EXPRESSION property.</param>
        /// <param name="eRROR_TEMPLATE">Initial value of the ERROR_TEMPLATE property.</param>
        /// <param name="eRROR_TEMPLATE_KZ">Initial value of the ERROR_TEMPLATE_KZ property.</param>
        public static SLK_RULE_BOOLEANVALUE CreateSLK_RULE_BOOLEANVALUE(global::System.Decimal rULE_ID, global::System.String eXPRESSION, global::System.String eRROR_TEMPLATE, global::System.String eRROR_TEMPLATE_KZ)
        {
            // Every scalar of this entity is required, so Create sets all four; the SLK_RULE link
            // is not set by Create. RULE_ID is guarded like SLK_RULE.ID, so with the new field at
            // 0, passing 0 skips its setter.
            SLK_RULE_BOOLEANVALUE sLK_RULE_BOOLEANVALUE = new SLK_RULE_BOOLEANVALUE();
            sLK_RULE_BOOLEANVALUE.RULE_ID = rULE_ID;
            sLK_RULE_BOOLEANVALUE.EXPRESSION = eXPRESSION;
            sLK_RULE_BOOLEANVALUE.ERROR_TEMPLATE = eRROR_TEMPLATE;
            sLK_RULE_BOOLEANVALUE.ERROR_TEMPLATE_KZ = eRROR_TEMPLATE_KZ;
            return sLK_RULE_BOOLEANVALUE;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // RULE_ID is the key, and this guard compares decimals by value. For example, 3
                // and 3.00 count as equal, so writing 3.00 over 3 returns without hooks or change
                // reports.
                if (_RULE_ID != value)
                {
                    OnRULE_IDChanging(value);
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EXPRESSION
        {
            get
            {
                return _EXPRESSION;
            }
            set
            {
                OnEXPRESSIONChanging(value);
                ReportPropertyChanging("EXPRESSION");
                // EXPRESSION is required, and SetValidValue with false rejects null. The text is
                // stored as given, with no parsing or checking in this class.
                _EXPRESSION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EXPRESSION");
                OnEXPRESSIONChanged();
            }
        }
        private global::System.String _EXPRESSION;
        partial void OnEXPRESSIONChanging(global::System.String value);
        partial void OnEXPRESSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // ERROR_TEMPLATE and ERROR_TEMPLATE_KZ below are both required strings handled the
                // same way, so Create needs a non-null value for each.
                _ERROR_TEMPLATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ERROR_TEMPLATE");
                OnERROR_TEMPLATEChanged();
            }
        }
        private global::System.String _ERROR_TEMPLATE;
        partial void OnERROR_TEMPLATEChanging(global::System.String value);
        partial void OnERROR_TEMPLATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SLCModel", "FK_SRB_SLK_RULE", "SLK_RULE")]
        public SLK_RULE SLK_RULE
        {
            get
            {
                // This is the other end of FK_SRB_SLK_RULE. This property and
                // SLK_RULE.SLK_RULE_BOOLEANVALUE point at each other and are both DataMembers.
                // IsReference=true on the classes lets the DataContractSerializer write the pair
                // as object references instead of recursing, while XmlIgnore and SoapIgnore keep
                // the XML and SOAP serializers off the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SLK_RULE> SLK_RULEReference
        {
            get
            {
                // This returns the EntityReference for the SLK_RULE end of FK_SRB_SLK_RULE. Its
                // EntityKey can identify the rule even when the rule entity itself is not in
                // memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SLK_RULE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE");
            }
            set
            {
                // A null assignment is skipped, leaving the current reference object in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SLK_RULE>("SLCModel.FK_SRB_SLK_RULE", "SLK_RULE", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
