using System;

#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model2", "MESS_BOXTRANSPORT_AUDIT", "TRANSPORT_AUDIT", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.TRANSPORT_AUDIT), "MESS_BOX", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.DAL.EF.MESS_BOX), true)]

#endregion

namespace DALDATIX.Core.DAL.EF
{
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model2", Name="MESS_BOX")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MESS_BOX: global::System.Data.Objects.DataClasses.EntityObject
    {

        #region Factory Methods
    
        /// <summary>
        /// Create a new MESS_BOX object.
        /// </summary>
        /// <param name="tRANSP_LOG">Initial value of the TRANSP_LOG property.</param>
        public static MESS_BOX CreateMESS_BOX(decimal tRANSP_LOG)
        {
            MESS_BOX mESS_BOX = new MESS_BOX();
            mESS_BOX.TRANSP_LOG = tRANSP_LOG;
            return mESS_BOX;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal TRANSP_LOG
        {
            get { return _TRANSP_LOG; }
            set
            {
                if (_TRANSP_LOG != value)
                {
                    OnTRANSP_LOGChanging(value);
                    ReportPropertyChanging("TRANSP_LOG");
                    _TRANSP_LOG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TRANSP_LOG");
                    OnTRANSP_LOGChanged();
                }
            }
        }
        private decimal _TRANSP_LOG;
        partial void OnTRANSP_LOGChanging(decimal value);
        partial void OnTRANSP_LOGChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DOC_NAME
        {
            get { return _DOC_NAME; }
            set
            {
                OnDOC_NAMEChanging(value);
                ReportPropertyChanging("DOC_NAME");
                _DOC_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_NAME");
                OnDOC_NAMEChanged();
            }
        }
        private string _DOC_NAME;
        partial void OnDOC_NAMEChanging(string value);
        partial void OnDOC_NAMEChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public byte[] DOC_XML
        {
            get { return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_DOC_XML); }
            set
            {
                OnDOC_XMLChanging(value);
                ReportPropertyChanging("DOC_XML");
                _DOC_XML = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_XML");
                OnDOC_XMLChanged();
            }
        }
        private byte[] _DOC_XML;
        partial void OnDOC_XMLChanging(byte[] value);
        partial void OnDOC_XMLChanged();

        #endregion

        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model2", "MESS_BOXTRANSPORT_AUDIT", "TRANSPORT_AUDIT")]
        public TRANSPORT_AUDIT TRANSPORT_AUDIT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TRANSPORT_AUDIT>("Model2.MESS_BOXTRANSPORT_AUDIT", "TRANSPORT_AUDIT").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TRANSPORT_AUDIT>("Model2.MESS_BOXTRANSPORT_AUDIT", "TRANSPORT_AUDIT").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<TRANSPORT_AUDIT> TRANSPORT_AUDITReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TRANSPORT_AUDIT>("Model2.MESS_BOXTRANSPORT_AUDIT", "TRANSPORT_AUDIT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TRANSPORT_AUDIT>("Model2.MESS_BOXTRANSPORT_AUDIT", "TRANSPORT_AUDIT", value);
                }
            }
        }

        #endregion
    }
}
namespace DALDATIX.Core.DAL.EF
{
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model2", Name="TRANSPORT_AUDIT")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class TRANSPORT_AUDIT: global::System.Data.Objects.DataClasses.EntityObject
    {

        #region Factory Methods
    
        /// <summary>
        /// Create a new TRANSPORT_AUDIT object.
        /// </summary>
        /// <param name="tRANSP_LOG">Initial value of the TRANSP_LOG property.</param>
        public static TRANSPORT_AUDIT CreateTRANSPORT_AUDIT(decimal tRANSP_LOG)
        {
            TRANSPORT_AUDIT tRANSPORT_AUDIT = new TRANSPORT_AUDIT();
            tRANSPORT_AUDIT.TRANSP_LOG = tRANSP_LOG;
            return tRANSPORT_AUDIT;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal TRANSP_LOG
        {
            get { return _TRANSP_LOG; }
            set
            {
                if (_TRANSP_LOG != value)
                {
                    OnTRANSP_LOGChanging(value);
                    ReportPropertyChanging("TRANSP_LOG");
                    _TRANSP_LOG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TRANSP_LOG");
                    OnTRANSP_LOGChanged();
                }
            }
        }
        private decimal _TRANSP_LOG;
        partial void OnTRANSP_LOGChanging(decimal value);
        partial void OnTRANSP_LOGChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> TRANSP_TYPE
        {
            get { return _TRANSP_TYPE; }
            set
            {
                OnTRANSP_TYPEChanging(value);
                ReportPropertyChanging("TRANSP_TYPE");
                _TRANSP_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TRANSP_TYPE");
                OnTRANSP_TYPEChanged();
            }
        }
        private Nullable<decimal> _TRANSP_TYPE;
        partial void OnTRANSP_TYPEChanging(Nullable<decimal> value);
        partial void OnTRANSP_TYPEChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_INCOMING
        {
            get { return _DATE_INCOMING; }
            set
            {
                OnDATE_INCOMINGChanging(value);
                ReportPropertyChanging("DATE_INCOMING");
                _DATE_INCOMING = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_INCOMING");
                OnDATE_INCOMINGChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_INCOMING;
        partial void OnDATE_INCOMINGChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_INCOMINGChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_OUTCOMING
        {
            get { return _DATE_OUTCOMING; }
            set
            {
                OnDATE_OUTCOMINGChanging(value);
                ReportPropertyChanging("DATE_OUTCOMING");
                _DATE_OUTCOMING = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_OUTCOMING");
                OnDATE_OUTCOMINGChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_OUTCOMING;
        partial void OnDATE_OUTCOMINGChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_OUTCOMINGChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SENDER
        {
            get { return _SENDER; }
            set
            {
                OnSENDERChanging(value);
                ReportPropertyChanging("SENDER");
                _SENDER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENDER");
                OnSENDERChanged();
            }
        }
        private string _SENDER;
        partial void OnSENDERChanging(string value);
        partial void OnSENDERChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RECEIVER
        {
            get { return _RECEIVER; }
            set
            {
                OnRECEIVERChanging(value);
                ReportPropertyChanging("RECEIVER");
                _RECEIVER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RECEIVER");
                OnRECEIVERChanged();
            }
        }
        private string _RECEIVER;
        partial void OnRECEIVERChanging(string value);
        partial void OnRECEIVERChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DOC_GUID
        {
            get { return _DOC_GUID; }
            set
            {
                OnDOC_GUIDChanging(value);
                ReportPropertyChanging("DOC_GUID");
                _DOC_GUID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DOC_GUID");
                OnDOC_GUIDChanged();
            }
        }
        private string _DOC_GUID;
        partial void OnDOC_GUIDChanging(string value);
        partial void OnDOC_GUIDChanged();
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> DIRECTION
        {
            get { return _DIRECTION; }
            set
            {
                OnDIRECTIONChanging(value);
                ReportPropertyChanging("DIRECTION");
                _DIRECTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DIRECTION");
                OnDIRECTIONChanged();
            }
        }
        private Nullable<decimal> _DIRECTION;
        partial void OnDIRECTIONChanging(Nullable<decimal> value);
        partial void OnDIRECTIONChanged();

        #endregion

        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model2", "MESS_BOXTRANSPORT_AUDIT", "MESS_BOX")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MESS_BOX MESS_BOX
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_BOX>("Model2.MESS_BOXTRANSPORT_AUDIT", "MESS_BOX").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_BOX>("Model2.MESS_BOXTRANSPORT_AUDIT", "MESS_BOX").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MESS_BOX> MESS_BOXReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_BOX>("Model2.MESS_BOXTRANSPORT_AUDIT", "MESS_BOX");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_BOX>("Model2.MESS_BOXTRANSPORT_AUDIT", "MESS_BOX", value);
                }
            }
        }

        #endregion
    }
}
