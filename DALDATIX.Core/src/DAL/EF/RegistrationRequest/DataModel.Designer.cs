#pragma warning disable 1591

using System;
using System.Data.Objects.DataClasses;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("RegistrationRequestModel", "MESS_OFM_FK1", "MESSAGES_TYPES", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.RegistrationRequest.MESSAGES_TYPES), "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.RegistrationRequest.MESS_OFM), true)]
[assembly: EdmRelationshipAttribute("RegistrationRequestModel", "MESS_OFM_XML1", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.RegistrationRequest.MESS_OFM), "MESS_OFM_XML", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.RegistrationRequest.MESS_OFM_XML), true)]
[assembly: EdmRelationshipAttribute("RegistrationRequestModel", "MESS_OFM_REGISTR_EXECMESS_OFM", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.RegistrationRequest.MESS_OFM), "MESS_OFM_REGISTR_EXEC", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.RegistrationRequest.MESS_OFM_REGISTR_EXEC), true)]

#endregion

namespace DALDATIX.Core.DAL.EF.RegistrationRequest {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="MESSAGES_LIST_DESCR")]
    public partial class MESSAGES_LIST_DESCR : EntityObject {
        /// <summary>
        /// Create a new MESSAGES_LIST_DESCR object.
        /// </summary>
        /// <param name="tABLENAME">Initial value of the TABLENAME property.</param>
        /// <param name="sTAGESID">Initial value of the STAGESID property.</param>
        /// <param name="sTATUSID">Initial value of the STATUSID property.</param>
        /// <param name="dOCTYPE">Initial value of the DOCTYPE property.</param>
        public static MESSAGES_LIST_DESCR CreateMESSAGES_LIST_DESCR(global::System.String tABLENAME, global::System.Decimal sTAGESID, global::System.Decimal sTATUSID, global::System.Decimal dOCTYPE) {
            MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR = new MESSAGES_LIST_DESCR();
            mESSAGES_LIST_DESCR.TABLENAME = tABLENAME;
            mESSAGES_LIST_DESCR.STAGESID = sTAGESID;
            mESSAGES_LIST_DESCR.STATUSID = sTATUSID;
            mESSAGES_LIST_DESCR.DOCTYPE = dOCTYPE;
            return mESSAGES_LIST_DESCR;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TABLENAME {
            get {
                return _TABLENAME;
            }
            set {
                if (_TABLENAME != value) {
                    OnTABLENAMEChanging(value);
                    ReportPropertyChanging("TABLENAME");
                    _TABLENAME = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TABLENAME");
                    OnTABLENAMEChanged();
                }
            }
        }
        private global::System.String _TABLENAME;
        partial void OnTABLENAMEChanging(global::System.String value);
        partial void OnTABLENAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal STAGESID {
            get {
                return _STAGESID;
            }
            set {
                if (_STAGESID != value) {
                    OnSTAGESIDChanging(value);
                    ReportPropertyChanging("STAGESID");
                    _STAGESID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("STAGESID");
                    OnSTAGESIDChanged();
                }
            }
        }
        private global::System.Decimal _STAGESID;
        partial void OnSTAGESIDChanging(global::System.Decimal value);
        partial void OnSTAGESIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal STATUSID {
            get {
                return _STATUSID;
            }
            set {
                if (_STATUSID != value) {
                    OnSTATUSIDChanging(value);
                    ReportPropertyChanging("STATUSID");
                    _STATUSID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("STATUSID");
                    OnSTATUSIDChanged();
                }
            }
        }
        private global::System.Decimal _STATUSID;
        partial void OnSTATUSIDChanging(global::System.Decimal value);
        partial void OnSTATUSIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DOCTYPE {
            get {
                return _DOCTYPE;
            }
            set {
                if (_DOCTYPE != value) {
                    OnDOCTYPEChanging(value);
                    ReportPropertyChanging("DOCTYPE");
                    _DOCTYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DOCTYPE");
                    OnDOCTYPEChanged();
                }
            }
        }
        private global::System.Decimal _DOCTYPE;
        partial void OnDOCTYPEChanging(global::System.Decimal value);
        partial void OnDOCTYPEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCR_RUS {
            get {
                return _DESCR_RUS;
            }
            set {
                OnDESCR_RUSChanging(value);
                ReportPropertyChanging("DESCR_RUS");
                _DESCR_RUS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCR_RUS");
                OnDESCR_RUSChanged();
            }
        }
        private global::System.String _DESCR_RUS;
        partial void OnDESCR_RUSChanging(global::System.String value);
        partial void OnDESCR_RUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCR_EN {
            get {
                return _DESCR_EN;
            }
            set {
                OnDESCR_ENChanging(value);
                ReportPropertyChanging("DESCR_EN");
                _DESCR_EN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCR_EN");
                OnDESCR_ENChanged();
            }
        }
        private global::System.String _DESCR_EN;
        partial void OnDESCR_ENChanging(global::System.String value);
        partial void OnDESCR_ENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCR_KAZ {
            get {
                return _DESCR_KAZ;
            }
            set {
                OnDESCR_KAZChanging(value);
                ReportPropertyChanging("DESCR_KAZ");
                _DESCR_KAZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCR_KAZ");
                OnDESCR_KAZChanged();
            }
        }
        private global::System.String _DESCR_KAZ;
        partial void OnDESCR_KAZChanging(global::System.String value);
        partial void OnDESCR_KAZChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="MESSAGES_TYPES")]
    public partial class MESSAGES_TYPES : EntityObject {
        /// <summary>
        /// Create a new MESSAGES_TYPES object.
        /// </summary>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="mESS_NAME">Initial value of the MESS_NAME property.</param>
        /// <param name="mESS_NAME_KZ">Initial value of the MESS_NAME_KZ property.</param>
        public static MESSAGES_TYPES CreateMESSAGES_TYPES(global::System.Decimal mESS_TYPE, global::System.String mESS_NAME, global::System.String mESS_NAME_KZ) {
            MESSAGES_TYPES mESSAGES_TYPES = new MESSAGES_TYPES();
            mESSAGES_TYPES.MESS_TYPE = mESS_TYPE;
            mESSAGES_TYPES.MESS_NAME = mESS_NAME;
            mESSAGES_TYPES.MESS_NAME_KZ = mESS_NAME_KZ;
            return mESSAGES_TYPES;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal MESS_TYPE {
            get {
                return _MESS_TYPE;
            }
            set {
                if (_MESS_TYPE != value) {
                    OnMESS_TYPEChanging(value);
                    ReportPropertyChanging("MESS_TYPE");
                    _MESS_TYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_TYPE");
                    OnMESS_TYPEChanged();
                }
            }
        }
        private global::System.Decimal _MESS_TYPE;
        partial void OnMESS_TYPEChanging(global::System.Decimal value);
        partial void OnMESS_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MESS_NAME {
            get {
                return _MESS_NAME;
            }
            set {
                OnMESS_NAMEChanging(value);
                ReportPropertyChanging("MESS_NAME");
                _MESS_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_NAME");
                OnMESS_NAMEChanged();
            }
        }
        private global::System.String _MESS_NAME;
        partial void OnMESS_NAMEChanging(global::System.String value);
        partial void OnMESS_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MESS_DESCRIPTION {
            get {
                return _MESS_DESCRIPTION;
            }
            set {
                OnMESS_DESCRIPTIONChanging(value);
                ReportPropertyChanging("MESS_DESCRIPTION");
                _MESS_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_DESCRIPTION");
                OnMESS_DESCRIPTIONChanged();
            }
        }
        private global::System.String _MESS_DESCRIPTION;
        partial void OnMESS_DESCRIPTIONChanging(global::System.String value);
        partial void OnMESS_DESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MESS_NAME_KZ {
            get {
                return _MESS_NAME_KZ;
            }
            set {
                OnMESS_NAME_KZChanging(value);
                ReportPropertyChanging("MESS_NAME_KZ");
                _MESS_NAME_KZ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_NAME_KZ");
                OnMESS_NAME_KZChanged();
            }
        }
        private global::System.String _MESS_NAME_KZ;
        partial void OnMESS_NAME_KZChanging(global::System.String value);
        partial void OnMESS_NAME_KZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RegistrationRequestModel", "MESS_OFM_FK1", "MESS_OFM")]
        public EntityCollection<MESS_OFM> MESS_OFM {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM>("RegistrationRequestModel.MESS_OFM_FK1", "MESS_OFM");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM>("RegistrationRequestModel.MESS_OFM_FK1", "MESS_OFM", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="MESSAGES_VERSIONS")]
    public partial class MESSAGES_VERSIONS : EntityObject {
        /// <summary>
        /// Create a new MESSAGES_VERSIONS object.
        /// </summary>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="vERSIONCODE">Initial value of the VERSIONCODE property.</param>
        /// <param name="bEGINDATE">Initial value of the BEGINDATE property.</param>
        /// <param name="vERSIONID">Initial value of the VERSIONID property.</param>
        public static MESSAGES_VERSIONS CreateMESSAGES_VERSIONS(global::System.Decimal mESS_TYPE, global::System.String vERSIONCODE, global::System.DateTime bEGINDATE, global::System.Decimal vERSIONID) {
            MESSAGES_VERSIONS mESSAGES_VERSIONS = new MESSAGES_VERSIONS();
            mESSAGES_VERSIONS.MESS_TYPE = mESS_TYPE;
            mESSAGES_VERSIONS.VERSIONCODE = vERSIONCODE;
            mESSAGES_VERSIONS.BEGINDATE = bEGINDATE;
            mESSAGES_VERSIONS.VERSIONID = vERSIONID;
            return mESSAGES_VERSIONS;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal MESS_TYPE {
            get {
                return _MESS_TYPE;
            }
            set {
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        private global::System.Decimal _MESS_TYPE;
        partial void OnMESS_TYPEChanging(global::System.Decimal value);
        partial void OnMESS_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VERSIONCODE {
            get {
                return _VERSIONCODE;
            }
            set {
                if (_VERSIONCODE != value) {
                    OnVERSIONCODEChanging(value);
                    ReportPropertyChanging("VERSIONCODE");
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime BEGINDATE {
            get {
                return _BEGINDATE;
            }
            set {
                OnBEGINDATEChanging(value);
                ReportPropertyChanging("BEGINDATE");
                _BEGINDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGINDATE");
                OnBEGINDATEChanged();
            }
        }
        private global::System.DateTime _BEGINDATE;
        partial void OnBEGINDATEChanging(global::System.DateTime value);
        partial void OnBEGINDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ENDDATE {
            get {
                return _ENDDATE;
            }
            set {
                OnENDDATEChanging(value);
                ReportPropertyChanging("ENDDATE");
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal VERSIONID {
            get {
                return _VERSIONID;
            }
            set {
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MESSXMLSCHEMA {
            get {
                return _MESSXMLSCHEMA;
            }
            set {
                OnMESSXMLSCHEMAChanging(value);
                ReportPropertyChanging("MESSXMLSCHEMA");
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OUTERXML {
            get {
                return _OUTERXML;
            }
            set {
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SHORTNAME {
            get {
                return _SHORTNAME;
            }
            set {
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> STATE {
            get {
                return _STATE;
            }
            set {
                OnSTATEChanging(value);
                ReportPropertyChanging("STATE");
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] XML_SCHEMA {
            get {
                return StructuralObject.GetValidValue(_XML_SCHEMA);
            }
            set {
                OnXML_SCHEMAChanging(value);
                ReportPropertyChanging("XML_SCHEMA");
                _XML_SCHEMA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_SCHEMA");
                OnXML_SCHEMAChanged();
            }
        }
        private global::System.Byte[] _XML_SCHEMA;
        partial void OnXML_SCHEMAChanging(global::System.Byte[] value);
        partial void OnXML_SCHEMAChanged();
    }
}

#pragma warning restore 1591
