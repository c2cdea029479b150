using System;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model1", "OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE), "OPERATIONS_RESPONSE_DATA", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE_DATA))]
#endregion

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESSAGES_VERSIONS")]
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
        /// <param name="vERSIONID">Initial value of the VERSIONID property.</param>
        public static MESSAGES_VERSIONS CreateMESSAGES_VERSIONS(global::System.Decimal mESS_TYPE, global::System.String vERSIONCODE, global::System.Int32 vERSIONID)
        {
            MESSAGES_VERSIONS messagesVersions = new MESSAGES_VERSIONS();
            messagesVersions.MESS_TYPE = mESS_TYPE;
            messagesVersions.VERSIONCODE = vERSIONCODE;
            messagesVersions.VERSIONID = vERSIONID;
            return messagesVersions;
        }

        #endregion

        #region Primitive Properties
        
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
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        private global::System.Decimal _MESS_TYPE;
        #region MESS_TYPE

        partial void OnMESS_TYPEChanging(global::System.Decimal value);
        partial void OnMESS_TYPEChanged();

        #endregion

        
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
                if (_VERSIONCODE != value)
                {
                    OnVERSIONCODEChanging(value);
                    ReportPropertyChanging("VERSIONCODE");
                    _VERSIONCODE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("VERSIONCODE");
                    OnVERSIONCODEChanged();
                }
            }
        }
        private global::System.String _VERSIONCODE;
        #region VERSIONCODE

        partial void OnVERSIONCODEChanging(global::System.String value);
        partial void OnVERSIONCODEChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                OnBEGINDATEChanging(value);
                ReportPropertyChanging("BEGINDATE");
                _BEGINDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGINDATE");
                OnBEGINDATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _BEGINDATE;
        #region BEGINDATE

        partial void OnBEGINDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnBEGINDATEChanged();

        #endregion

        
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
                _ENDDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENDDATE");
                OnENDDATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _ENDDATE;
        #region ENDDATE

        partial void OnENDDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnENDDATEChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VERSIONID
        {
            get
            {
                return _VERSIONID;
            }
            set
            {
                OnVERSIONIDChanging(value);
                ReportPropertyChanging("VERSIONID");
                _VERSIONID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERSIONID");
                OnVERSIONIDChanged();
            }
        }
        private global::System.Int32 _VERSIONID;
        #region VERSIONID

        partial void OnVERSIONIDChanging(global::System.Int32 value);
        partial void OnVERSIONIDChanged();

        #endregion

        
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
                _MESSXMLSCHEMA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESSXMLSCHEMA");
                OnMESSXMLSCHEMAChanged();
            }
        }
        private global::System.String _MESSXMLSCHEMA;
        #region MESSXMLSCHEMA

        partial void OnMESSXMLSCHEMAChanging(global::System.String value);
        partial void OnMESSXMLSCHEMAChanged();

        #endregion

        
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
        #region OUTERXML

        partial void OnOUTERXMLChanging(global::System.String value);
        partial void OnOUTERXMLChanged();

        #endregion

        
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
        #region SHORTNAME

        partial void OnSHORTNAMEChanging(global::System.String value);
        partial void OnSHORTNAMEChanged();

        #endregion

        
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
                _STATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATE");
                OnSTATEChanged();
            }
        }
        private Nullable<global::System.Decimal> _STATE;
        #region STATE

        partial void OnSTATEChanging(Nullable<global::System.Decimal> value);
        partial void OnSTATEChanged();

        #endregion
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_OFM_FK5", "MESS_OFM")]
        public EntityCollection<MESS_OFM> MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM>("Model1.MESS_OFM_FK5", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM>("Model1.MESS_OFM_FK5", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="OPERATIONS_REQUEST")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OPERATIONS_REQUEST : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OPERATIONS_REQUEST object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="sFM_MAINCODE">Initial value of the SFM_MAINCODE property.</param>
        /// <param name="velvaZo_NAME">Initial value of the VELVAZO_NAME property.</param>
        /// <param name="cLIENT_ID">Initial value of the CLIENT_ID property.</param>
        /// <param name="dESCRIPTION">Initial value of the DESCRIPTION property.</param>
        /// <param name="dAYS_COUNT">Initial value of the DAYS_COUNT property.</param>
        /// <param name="dATE_EXPORTED">Initial value of the DATE_EXPORTED property.</param>
        /// <param name="cLIENT_FIRSTNAME">Initial value of the CLIENT_FIRSTNAME property.</param>
        /// <param name="cLIENT_LASTNAME">Initial value of the CLIENT_LASTNAME property.</param>
        public static OPERATIONS_REQUEST CreateOPERATIONS_REQUEST(global::System.Decimal mESS_OFM_ID, global::System.String sFM_MAINCODE, global::System.String velvaZo_NAME, global::System.String cLIENT_ID, global::System.String dESCRIPTION, global::System.Decimal dAYS_COUNT, global::System.DateTime dATE_EXPORTED, global::System.String cLIENT_FIRSTNAME, global::System.String cLIENT_LASTNAME)
        {
            OPERATIONS_REQUEST operationsRequest = new OPERATIONS_REQUEST();
            operationsRequest.MESS_OFM_ID = mESS_OFM_ID;
            operationsRequest.SFM_MAINCODE = sFM_MAINCODE;
            operationsRequest.VELVAZO_NAME = velvaZo_NAME;
            operationsRequest.CLIENT_ID = cLIENT_ID;
            operationsRequest.DESCRIPTION = dESCRIPTION;
            operationsRequest.DAYS_COUNT = dAYS_COUNT;
            operationsRequest.DATE_EXPORTED = dATE_EXPORTED;
            operationsRequest.CLIENT_FIRSTNAME = cLIENT_FIRSTNAME;
            operationsRequest.CLIENT_LASTNAME = cLIENT_LASTNAME;
            return operationsRequest;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                if (_MESS_OFM_ID != value)
                {
                    OnMESS_OFM_IDChanging(value);
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
        #region MESS_OFM_ID

        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SFM_MAINCODE
        {
            get
            {
                return _SFM_MAINCODE;
            }
            set
            {
                OnSFM_MAINCODEChanging(value);
                ReportPropertyChanging("SFM_MAINCODE");
                _SFM_MAINCODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SFM_MAINCODE");
                OnSFM_MAINCODEChanged();
            }
        }
        private global::System.String _SFM_MAINCODE;
        #region SFM_MAINCODE

        partial void OnSFM_MAINCODEChanging(global::System.String value);
        partial void OnSFM_MAINCODEChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String VELVAZO_NAME
        {
            get
            {
                return _VELVAZO_NAME;
            }
            set
            {
                OnVELVAZO_NAMEChanging(value);
                ReportPropertyChanging("VELVAZO_NAME");
                _VELVAZO_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("VELVAZO_NAME");
                OnVELVAZO_NAMEChanged();
            }
        }
        private global::System.String _VELVAZO_NAME;
        #region VELVAZO_NAME

        partial void OnVELVAZO_NAMEChanging(global::System.String value);
        partial void OnVELVAZO_NAMEChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CLIENT_ID
        {
            get
            {
                return _CLIENT_ID;
            }
            set
            {
                OnCLIENT_IDChanging(value);
                ReportPropertyChanging("CLIENT_ID");
                _CLIENT_ID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CLIENT_ID");
                OnCLIENT_IDChanged();
            }
        }
        private global::System.String _CLIENT_ID;
        #region CLIENT_ID

        partial void OnCLIENT_IDChanging(global::System.String value);
        partial void OnCLIENT_IDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        #region DESCRIPTION

        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal DAYS_COUNT
        {
            get
            {
                return _DAYS_COUNT;
            }
            set
            {
                OnDAYS_COUNTChanging(value);
                ReportPropertyChanging("DAYS_COUNT");
                _DAYS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DAYS_COUNT");
                OnDAYS_COUNTChanged();
            }
        }
        private global::System.Decimal _DAYS_COUNT;
        #region DAYS_COUNT

        partial void OnDAYS_COUNTChanging(global::System.Decimal value);
        partial void OnDAYS_COUNTChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String COMMENTS
        {
            get
            {
                return _COMMENTS;
            }
            set
            {
                OnCOMMENTSChanging(value);
                ReportPropertyChanging("COMMENTS");
                _COMMENTS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("COMMENTS");
                OnCOMMENTSChanged();
            }
        }
        private global::System.String _COMMENTS;
        #region COMMENTS

        partial void OnCOMMENTSChanging(global::System.String value);
        partial void OnCOMMENTSChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_EXPORTED
        {
            get
            {
                return _DATE_EXPORTED;
            }
            set
            {
                OnDATE_EXPORTEDChanging(value);
                ReportPropertyChanging("DATE_EXPORTED");
                _DATE_EXPORTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_EXPORTED");
                OnDATE_EXPORTEDChanged();
            }
        }
        private global::System.DateTime _DATE_EXPORTED;
        #region DATE_EXPORTED

        partial void OnDATE_EXPORTEDChanging(global::System.DateTime value);
        partial void OnDATE_EXPORTEDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CLIENT_FIRSTNAME
        {
            get
            {
                return _CLIENT_FIRSTNAME;
            }
            set
            {
                OnCLIENT_FIRSTNAMEChanging(value);
                ReportPropertyChanging("CLIENT_FIRSTNAME");
                _CLIENT_FIRSTNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CLIENT_FIRSTNAME");
                OnCLIENT_FIRSTNAMEChanged();
            }
        }
        private global::System.String _CLIENT_FIRSTNAME;
        #region CLIENT_FIRSTNAME

        partial void OnCLIENT_FIRSTNAMEChanging(global::System.String value);
        partial void OnCLIENT_FIRSTNAMEChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CLIENT_LASTNAME
        {
            get
            {
                return _CLIENT_LASTNAME;
            }
            set
            {
                OnCLIENT_LASTNAMEChanging(value);
                ReportPropertyChanging("CLIENT_LASTNAME");
                _CLIENT_LASTNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CLIENT_LASTNAME");
                OnCLIENT_LASTNAMEChanged();
            }
        }
        private global::System.String _CLIENT_LASTNAME;
        #region CLIENT_LASTNAME

        partial void OnCLIENT_LASTNAMEChanging(global::System.String value);
        partial void OnCLIENT_LASTNAMEChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CLIENT_MIDDLENAME
        {
            get
            {
                return _CLIENT_MIDDLENAME;
            }
            set
            {
                OnCLIENT_MIDDLENAMEChanging(value);
                ReportPropertyChanging("CLIENT_MIDDLENAME");
                _CLIENT_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CLIENT_MIDDLENAME");
                OnCLIENT_MIDDLENAMEChanged();
            }
        }
        private global::System.String _CLIENT_MIDDLENAME;
        #region CLIENT_MIDDLENAME

        partial void OnCLIENT_MIDDLENAMEChanging(global::System.String value);
        partial void OnCLIENT_MIDDLENAMEChanged();

        #endregion
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_OFM_OPERATIONS_R011", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.MESS_OFM_OPERATIONS_R011", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.MESS_OFM_OPERATIONS_R011", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.MESS_OFM_OPERATIONS_R011", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.MESS_OFM_OPERATIONS_R011", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="OPERATIONS_RESPONSE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OPERATIONS_RESPONSE : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OPERATIONS_RESPONSE object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="cREATED_DATE">Initial value of the CREATED_DATE property.</param>
        /// <param name="rESPONSE_ID">Initial value of the RESPONSE_ID property.</param>
        /// <param name="sFM_MAINCODE">Initial value of the SFM_MAINCODE property.</param>
        public static OPERATIONS_RESPONSE CreateOPERATIONS_RESPONSE(global::System.Decimal mESS_OFM_ID, global::System.DateTime cREATED_DATE, global::System.Decimal rESPONSE_ID, global::System.String sFM_MAINCODE)
        {
            OPERATIONS_RESPONSE operationsResponse = new OPERATIONS_RESPONSE();
            operationsResponse.MESS_OFM_ID = mESS_OFM_ID;
            operationsResponse.CREATED_DATE = cREATED_DATE;
            operationsResponse.RESPONSE_ID = rESPONSE_ID;
            operationsResponse.SFM_MAINCODE = sFM_MAINCODE;
            return operationsResponse;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                if (_MESS_OFM_ID != value)
                {
                    OnMESS_OFM_IDChanging(value);
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;
        #region MESS_OFM_ID

        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CREATED_DATE
        {
            get
            {
                return _CREATED_DATE;
            }
            set
            {
                OnCREATED_DATEChanging(value);
                ReportPropertyChanging("CREATED_DATE");
                _CREATED_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CREATED_DATE");
                OnCREATED_DATEChanged();
            }
        }
        private global::System.DateTime _CREATED_DATE;
        #region CREATED_DATE

        partial void OnCREATED_DATEChanging(global::System.DateTime value);
        partial void OnCREATED_DATEChanged();

        #endregion

        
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
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        #region DESCRIPTION

        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RESPONSE_ID
        {
            get
            {
                return _RESPONSE_ID;
            }
            set
            {
                OnRESPONSE_IDChanging(value);
                ReportPropertyChanging("RESPONSE_ID");
                _RESPONSE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RESPONSE_ID");
                OnRESPONSE_IDChanged();
            }
        }
        private global::System.Decimal _RESPONSE_ID;
        #region RESPONSE_ID

        partial void OnRESPONSE_IDChanging(global::System.Decimal value);
        partial void OnRESPONSE_IDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SFM_MAINCODE
        {
            get
            {
                return _SFM_MAINCODE;
            }
            set
            {
                OnSFM_MAINCODEChanging(value);
                ReportPropertyChanging("SFM_MAINCODE");
                _SFM_MAINCODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SFM_MAINCODE");
                OnSFM_MAINCODEChanged();
            }
        }
        private global::System.String _SFM_MAINCODE;
        #region SFM_MAINCODE

        partial void OnSFM_MAINCODEChanging(global::System.String value);
        partial void OnSFM_MAINCODEChanged();

        #endregion
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "SYS_C0010628", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.SYS_C0010628", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.SYS_C0010628", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.SYS_C0010628", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.SYS_C0010628", "MESS_OFM", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE_DATA")]
        public EntityCollection<OPERATIONS_RESPONSE_DATA> OPERATIONS_RESPONSE_DATA_1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OPERATIONS_RESPONSE_DATA>("Model1.OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OPERATIONS_RESPONSE_DATA>("Model1.OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE_DATA", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="OPERATIONS_RESPONSE_DATA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OPERATIONS_RESPONSE_DATA : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OPERATIONS_RESPONSE_DATA object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="rESPONSE_ID">Initial value of the RESPONSE_ID property.</param>
        /// <param name="fM1_UUID">Initial value of the FM1_UUID property.</param>
        public static OPERATIONS_RESPONSE_DATA CreateOPERATIONS_RESPONSE_DATA(global::System.Decimal id, global::System.Decimal rESPONSE_ID, global::System.String fM1_UUID)
        {
            OPERATIONS_RESPONSE_DATA operationsResponseData = new OPERATIONS_RESPONSE_DATA();
            operationsResponseData.ID = id;
            operationsResponseData.RESPONSE_ID = rESPONSE_ID;
            operationsResponseData.FM1_UUID = fM1_UUID;
            return operationsResponseData;
        }

        #endregion

        #region Primitive Properties
        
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
        #region ID

        partial void OnIDChanging(global::System.Decimal value);
        partial void OnIDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RESPONSE_ID
        {
            get
            {
                return _RESPONSE_ID;
            }
            set
            {
                OnRESPONSE_IDChanging(value);
                ReportPropertyChanging("RESPONSE_ID");
                _RESPONSE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RESPONSE_ID");
                OnRESPONSE_IDChanged();
            }
        }
        private global::System.Decimal _RESPONSE_ID;
        #region RESPONSE_ID

        partial void OnRESPONSE_IDChanging(global::System.Decimal value);
        partial void OnRESPONSE_IDChanged();

        #endregion

        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FM1_UUID
        {
            get
            {
                return _FM1_UUID;
            }
            set
            {
                OnFM1_UUIDChanging(value);
                ReportPropertyChanging("FM1_UUID");
                _FM1_UUID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FM1_UUID");
                OnFM1_UUIDChanged();
            }
        }
        private global::System.String _FM1_UUID;
        #region FM1_UUID

        partial void OnFM1_UUIDChanging(global::System.String value);
        partial void OnFM1_UUIDChanged();

        #endregion
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE")]
        public OPERATIONS_RESPONSE OPERATIONS_RESPONSE_1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OPERATIONS_RESPONSE>("Model1.OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OPERATIONS_RESPONSE>("Model1.OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OPERATIONS_RESPONSE> OPERATIONS_RESPONSE_1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OPERATIONS_RESPONSE>("Model1.OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OPERATIONS_RESPONSE>("Model1.OPERATIONS_RESPONSE_DATA_R011", "OPERATIONS_RESPONSE", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
