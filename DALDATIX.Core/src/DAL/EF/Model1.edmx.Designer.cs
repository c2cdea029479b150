using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Model1", "MESS_OFM_FK1", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "MESSAGES_TYPES", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESSAGES_TYPES), true)]
[assembly: EdmRelationshipAttribute("Model1", "MESS_OFM_FK5", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "MESSAGES_VERSIONS", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.MESSAGES_VERSIONS), true)]
[assembly: EdmRelationshipAttribute("Model1", "MESS_OFM_XML1", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "MESS_OFM_XML", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.MESS_OFM_XML), true)]
[assembly: EdmRelationshipAttribute("Model1", "EXP_FM2_LOG_MESSAGE_ID_FK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "EXP_FM2_LOG", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.EXP_FM2_LOG), true)]
[assembly: EdmRelationshipAttribute("Model1", "EXP_FM2_RESP_MESSAGE_ID_FK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "EXP_FM2_RESPONSIBLE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.EXP_FM2_RESPONSIBLE), true)]
[assembly: EdmRelationshipAttribute("Model1", "EXP_FM2_SFM_MESSAGE_ID_FK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "EXP_FM2_SFM", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.EXP_FM2_SFM), true)]
[assembly: EdmRelationshipAttribute("Model1", "EXP_FM2_XML_MESSAGE_ID_FK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "EXP_FM2_XML", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.EXP_FM2_XML), true)]
[assembly: EdmRelationshipAttribute("Model1", "MESS_OFM_OPERATIONS_R011", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "OPERATIONS_REQUEST", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.OPERATIONS_REQUEST), true)]
[assembly: EdmRelationshipAttribute("Model1", "SYS_C0010628", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.MESS_OFM), "OPERATIONS_RESPONSE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE), true)]
[assembly: EdmRelationshipAttribute("Model1", "EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.EXP_OPERATIONS_RESPONSE), "EXP_OPERATIONS_RESPONSE_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.EXP_OPERATIONS_RESPONSE_DATA), true)]

#endregion

namespace DALDATIX.Core.DAL.EF
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_OFM")]
    [Serializable()]
    public class MESS_OFM : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new MESS_OFM object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="mESS_DOCID">Initial value of the MESS_DOCID property.</param>
        /// <param name="sTATUS">Initial value of the STATUS property.</param>
        /// <param name="sTAGE">Initial value of the STAGE property.</param>
        public static MESS_OFM CreateMESS_OFM(decimal mESS_OFM_ID, decimal mESS_TYPE, string mESS_DOCID, decimal sTATUS, decimal sTAGE)
        {
            MESS_OFM mESS_OFM = new MESS_OFM();
            mESS_OFM.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM.MESS_TYPE = mESS_TYPE;
            mESS_OFM.MESS_DOCID = mESS_DOCID;
            mESS_OFM.STATUS = sTATUS;
            mESS_OFM.STAGE = sTAGE;
            return mESS_OFM;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                if (_MESS_OFM_ID != value)
                {
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private decimal _MESS_OFM_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
            }
        }
        private decimal _MESS_TYPE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_VERSION
        {
            get
            {
                return _MESS_VERSION;
            }
            set
            {
                ReportPropertyChanging("MESS_VERSION");
                _MESS_VERSION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_VERSION");
            }
        }
        private string _MESS_VERSION;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MESS_DOCID
        {
            get
            {
                return _MESS_DOCID;
            }
            set
            {
                ReportPropertyChanging("MESS_DOCID");
                _MESS_DOCID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_DOCID");
            }
        }
        private string _MESS_DOCID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> MESS_PARENTID
        {
            get
            {
                return _MESS_PARENTID;
            }
            set
            {
                ReportPropertyChanging("MESS_PARENTID");
                _MESS_PARENTID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_PARENTID");
            }
        }
        private Nullable<decimal> _MESS_PARENTID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RECEIVE_DATE
        {
            get
            {
                return _RECEIVE_DATE;
            }
            set
            {
                ReportPropertyChanging("RECEIVE_DATE");
                _RECEIVE_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECEIVE_DATE");
            }
        }
        private Nullable<global::System.DateTime> _RECEIVE_DATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SEND_DATE
        {
            get
            {
                return _SEND_DATE;
            }
            set
            {
                ReportPropertyChanging("SEND_DATE");
                _SEND_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEND_DATE");
            }
        }
        private Nullable<global::System.DateTime> _SEND_DATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SENDER
        {
            get
            {
                return _SENDER;
            }
            set
            {
                ReportPropertyChanging("SENDER");
                _SENDER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENDER");
            }
        }
        private string _SENDER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RECEIVER
        {
            get
            {
                return _RECEIVER;
            }
            set
            {
                ReportPropertyChanging("RECEIVER");
                _RECEIVER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RECEIVER");
            }
        }
        private string _RECEIVER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                ReportPropertyChanging("STATUS");
                _STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATUS");
            }
        }
        private decimal _STATUS;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal STAGE
        {
            get
            {
                return _STAGE;
            }
            set
            {
                ReportPropertyChanging("STAGE");
                _STAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STAGE");
            }
        }
        private decimal _STAGE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> EXT_ERR_CODE
        {
            get
            {
                return _EXT_ERR_CODE;
            }
            set
            {
                ReportPropertyChanging("EXT_ERR_CODE");
                _EXT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXT_ERR_CODE");
            }
        }
        private Nullable<decimal> _EXT_ERR_CODE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> INT_ERR_CODE
        {
            get
            {
                return _INT_ERR_CODE;
            }
            set
            {
                ReportPropertyChanging("INT_ERR_CODE");
                _INT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INT_ERR_CODE");
            }
        }
        private Nullable<decimal> _INT_ERR_CODE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_FORM_GUID
        {
            get
            {
                return _MESS_FORM_GUID;
            }
            set
            {
                ReportPropertyChanging("MESS_FORM_GUID");
                _MESS_FORM_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_FORM_GUID");
            }
        }
        private string _MESS_FORM_GUID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> TR_TYPE
        {
            get
            {
                return _TR_TYPE;
            }
            set
            {
                ReportPropertyChanging("TR_TYPE");
                _TR_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TR_TYPE");
            }
        }
        private Nullable<decimal> _TR_TYPE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AUTHOR_NAME
        {
            get
            {
                return _AUTHOR_NAME;
            }
            set
            {
                ReportPropertyChanging("AUTHOR_NAME");
                _AUTHOR_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AUTHOR_NAME");
            }
        }
        private string _AUTHOR_NAME;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AUTHOR_DEPARTMENT
        {
            get
            {
                return _AUTHOR_DEPARTMENT;
            }
            set
            {
                ReportPropertyChanging("AUTHOR_DEPARTMENT");
                _AUTHOR_DEPARTMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AUTHOR_DEPARTMENT");
            }
        }
        private string _AUTHOR_DEPARTMENT;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> SOURCE_CODE
        {
            get
            {
                return _SOURCE_CODE;
            }
            set
            {
                ReportPropertyChanging("SOURCE_CODE");
                _SOURCE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SOURCE_CODE");
            }
        }
        private Nullable<decimal> _SOURCE_CODE;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_OFM_FK1", "MESSAGES_TYPES")]
        public MESSAGES_TYPES MESSAGES_TYPES
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_TYPES>("Model1.MESS_OFM_FK1", "MESSAGES_TYPES").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_TYPES>("Model1.MESS_OFM_FK1", "MESSAGES_TYPES").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESSAGES_TYPES> MESSAGES_TYPESReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_TYPES>("Model1.MESS_OFM_FK1", "MESSAGES_TYPES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_TYPES>("Model1.MESS_OFM_FK1", "MESSAGES_TYPES", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_OFM_FK5", "MESSAGES_VERSIONS")]
        public MESSAGES_VERSIONS MESSAGES_VERSIONS
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_VERSIONS>("Model1.MESS_OFM_FK5", "MESSAGES_VERSIONS").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_VERSIONS>("Model1.MESS_OFM_FK5", "MESSAGES_VERSIONS").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESSAGES_VERSIONS> MESSAGES_VERSIONSReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_VERSIONS>("Model1.MESS_OFM_FK5", "MESSAGES_VERSIONS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.MESSAGES_VERSIONS>("Model1.MESS_OFM_FK5", "MESSAGES_VERSIONS", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_OFM_XML1", "MESS_OFM_XML")]
        public MESS_OFM_XML MESS_OFM_XML
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESS_OFM_XML>("Model1.MESS_OFM_XML1", "MESS_OFM_XML").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESS_OFM_XML>("Model1.MESS_OFM_XML1", "MESS_OFM_XML").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_XML> MESS_OFM_XMLReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.MESS_OFM_XML>("Model1.MESS_OFM_XML1", "MESS_OFM_XML");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.MESS_OFM_XML>("Model1.MESS_OFM_XML1", "MESS_OFM_XML", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_LOG_MESSAGE_ID_FK", "EXP_FM2_LOG")]
        public EXP_FM2_LOG EXP_FM2_LOG
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_LOG>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "EXP_FM2_LOG").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_LOG>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "EXP_FM2_LOG").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EXP_FM2_LOG> EXP_FM2_LOGReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_LOG>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "EXP_FM2_LOG");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_LOG>("Model1.EXP_FM2_LOG_MESSAGE_ID_FK", "EXP_FM2_LOG", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_RESP_MESSAGE_ID_FK", "EXP_FM2_RESPONSIBLE")]
        public EXP_FM2_RESPONSIBLE EXP_FM2_RESPONSIBLE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_RESPONSIBLE>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "EXP_FM2_RESPONSIBLE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_RESPONSIBLE>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "EXP_FM2_RESPONSIBLE").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EXP_FM2_RESPONSIBLE> EXP_FM2_RESPONSIBLEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_RESPONSIBLE>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "EXP_FM2_RESPONSIBLE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_RESPONSIBLE>("Model1.EXP_FM2_RESP_MESSAGE_ID_FK", "EXP_FM2_RESPONSIBLE", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_SFM_MESSAGE_ID_FK", "EXP_FM2_SFM")]
        public EXP_FM2_SFM EXP_FM2_SFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_SFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "EXP_FM2_SFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_SFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "EXP_FM2_SFM").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EXP_FM2_SFM> EXP_FM2_SFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_SFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "EXP_FM2_SFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_SFM>("Model1.EXP_FM2_SFM_MESSAGE_ID_FK", "EXP_FM2_SFM", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_XML_MESSAGE_ID_FK", "EXP_FM2_XML")]
        public EXP_FM2_XML EXP_FM2_XML
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_XML>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "EXP_FM2_XML").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_XML>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "EXP_FM2_XML").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EXP_FM2_XML> EXP_FM2_XMLReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_XML>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "EXP_FM2_XML");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.EXP_FM2_XML>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "EXP_FM2_XML", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_OFM_OPERATIONS_R011", "OPERATIONS_REQUEST")]
        public OPERATIONS_REQUEST OPERATIONS_REQUEST
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_REQUEST>("Model1.MESS_OFM_OPERATIONS_R011", "OPERATIONS_REQUEST").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_REQUEST>("Model1.MESS_OFM_OPERATIONS_R011", "OPERATIONS_REQUEST").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OPERATIONS_REQUEST> OPERATIONS_REQUESTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_REQUEST>("Model1.MESS_OFM_OPERATIONS_R011", "OPERATIONS_REQUEST");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_REQUEST>("Model1.MESS_OFM_OPERATIONS_R011", "OPERATIONS_REQUEST", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "SYS_C0010628", "OPERATIONS_RESPONSE")]
        public OPERATIONS_RESPONSE OPERATIONS_RESPONSE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE>("Model1.SYS_C0010628", "OPERATIONS_RESPONSE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE>("Model1.SYS_C0010628", "OPERATIONS_RESPONSE").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OPERATIONS_RESPONSE> OPERATIONS_RESPONSEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE>("Model1.SYS_C0010628", "OPERATIONS_RESPONSE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DALDATIX.Core.DAL.EF.OPERATIONS_RESPONSE>("Model1.SYS_C0010628", "OPERATIONS_RESPONSE", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
