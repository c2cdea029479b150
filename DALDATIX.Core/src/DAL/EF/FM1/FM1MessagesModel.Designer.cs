using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_CFK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_ANNOUNCE_CONT", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_CONT), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_IFK1", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_ANNOUNCE_INFO", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_INFO), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_OFK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_ANNOUNCE_OPER", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_OPER), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ANNOUNCE_SFK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_ANNOUNCE_SUBJ", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_SUBJ), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_DOPINF1", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_DOPINF", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_DOPINF), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_DOPINF_AFK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_DOPINF_ANSW", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_DOPINF_ANSW), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_EXEC_FK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_EXEC", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_EXEC), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_XML1", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_XML", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_XML), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_MFK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_ANNOUNCE_MEMB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_MEMB), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_REFER_OFK", "MESS_OFM", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM), "MESS_OFM_REFER", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_REFER), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ACCOUNT_FK", "MESS_OFM_ANNOUNCE_MEMB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_MEMB), "MESS_OFM_ANNOUNCE_ACCOUNTS", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_ACCOUNTS), true)]
[assembly: EdmRelationshipAttribute("FM1MessagesModel", "MESS_OFM_ANNOUNCE_FFK", "MESS_OFM_ANNOUNCE_MEMB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_MEMB), "MESS_OFM_ANNOUNCE_FOUND", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.FM1.MESS_OFM_ANNOUNCE_FOUND), true)]

#endregion

namespace DALDATIX.Core.DAL.EF.FM1
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESSAGES_LIST_DESCR")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESSAGES_LIST_DESCR : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new MESSAGES_LIST_DESCR object.
        /// </summary>
        /// <param name="tABLENAME">Initial value of the TABLENAME property.</param>
        /// <param name="sTAGESID">Initial value of the STAGESID property.</param>
        /// <param name="sTATUSID">Initial value of the STATUSID property.</param>
        /// <param name="dOCTYPE">Initial value of the DOCTYPE property.</param>
        public static MESSAGES_LIST_DESCR CreateMESSAGES_LIST_DESCR(global::System.String tABLENAME, global::System.Decimal sTAGESID, global::System.Decimal sTATUSID, global::System.Decimal dOCTYPE)
        {
            MESSAGES_LIST_DESCR messages_LIST_DESCR = new MESSAGES_LIST_DESCR();
            messages_LIST_DESCR.TABLENAME = tABLENAME;
            messages_LIST_DESCR.STAGESID = sTAGESID;
            messages_LIST_DESCR.STATUSID = sTATUSID;
            messages_LIST_DESCR.DOCTYPE = dOCTYPE;
            return messages_LIST_DESCR;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TABLENAME
        {
            get
            {
                return _TABLENAME;
            }
            set
            {
                if (_TABLENAME != value)
                {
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
        [DataMemberAttribute()]
        public global::System.Decimal STAGESID
        {
            get
            {
                return _STAGESID;
            }
            set
            {
                if (_STAGESID != value)
                {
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
        [DataMemberAttribute()]
        public global::System.Decimal STATUSID
        {
            get
            {
                return _STATUSID;
            }
            set
            {
                if (_STATUSID != value)
                {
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
        [DataMemberAttribute()]
        public global::System.Decimal DOCTYPE
        {
            get
            {
                return _DOCTYPE;
            }
            set
            {
                if (_DOCTYPE != value)
                {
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
        [DataMemberAttribute()]
        public global::System.String DESCR_RUS
        {
            get
            {
                return _DESCR_RUS;
            }
            set
            {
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
        [DataMemberAttribute()]
        public global::System.String DESCR_EN
        {
            get
            {
                return _DESCR_EN;
            }
            set
            {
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
        [DataMemberAttribute()]
        public global::System.String DESCR_KAZ
        {
            get
            {
                return _DESCR_KAZ;
            }
            set
            {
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

        #endregion
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESSAGES_TEMPLATES")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESSAGES_TEMPLATES : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new MESSAGES_TEMPLATES object.
        /// </summary>
        /// <param name="vERSIONCODE">Initial value of the VERSIONCODE property.</param>
        /// <param name="iS_EDITABLE">Initial value of the IS_EDITABLE property.</param>
        /// <param name="cREATION_DATE">Initial value of the CREATION_DATE property.</param>
        /// <param name="tEMPLATE">Initial value of the TEMPLATE property.</param>
        public static MESSAGES_TEMPLATES CreateMESSAGES_TEMPLATES(global::System.String vERSIONCODE, global::System.Int16 iS_EDITABLE, global::System.DateTime cREATION_DATE, global::System.Byte[] tEMPLATE)
        {
            MESSAGES_TEMPLATES messages_TEMPLATES = new MESSAGES_TEMPLATES();
            messages_TEMPLATES.VERSIONCODE = vERSIONCODE;
            messages_TEMPLATES.IS_EDITABLE = iS_EDITABLE;
            messages_TEMPLATES.CREATION_DATE = cREATION_DATE;
            messages_TEMPLATES.TEMPLATE = tEMPLATE;
            return messages_TEMPLATES;
        }

        #endregion
        #region Primitive Properties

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
        partial void OnVERSIONCODEChanging(global::System.String value);
        partial void OnVERSIONCODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 IS_EDITABLE
        {
            get
            {
                return _IS_EDITABLE;
            }
            set
            {
                if (_IS_EDITABLE != value)
                {
                    OnIS_EDITABLEChanging(value);
                    ReportPropertyChanging("IS_EDITABLE");
                    _IS_EDITABLE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IS_EDITABLE");
                    OnIS_EDITABLEChanged();
                }
            }
        }
        private global::System.Int16 _IS_EDITABLE;
        partial void OnIS_EDITABLEChanging(global::System.Int16 value);
        partial void OnIS_EDITABLEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CREATION_DATE
        {
            get
            {
                return _CREATION_DATE;
            }
            set
            {
                OnCREATION_DATEChanging(value);
                ReportPropertyChanging("CREATION_DATE");
                _CREATION_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CREATION_DATE");
                OnCREATION_DATEChanged();
            }
        }
        private global::System.DateTime _CREATION_DATE;
        partial void OnCREATION_DATEChanging(global::System.DateTime value);
        partial void OnCREATION_DATEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] TEMPLATE
        {
            get
            {
                return StructuralObject.GetValidValue(_TEMPLATE);
            }
            set
            {
                OnTEMPLATEChanging(value);
                ReportPropertyChanging("TEMPLATE");
                _TEMPLATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TEMPLATE");
                OnTEMPLATEChanged();
            }
        }
        private global::System.Byte[] _TEMPLATE;
        partial void OnTEMPLATEChanging(global::System.Byte[] value);
        partial void OnTEMPLATEChanged();

        #endregion
    
    }

    #endregion
}
