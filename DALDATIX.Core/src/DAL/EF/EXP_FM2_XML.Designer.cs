using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF
{
	#region entities
	
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="EXP_FM2_XML")]
    public partial class EXP_FM2_XML : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EXP_FM2_XML object.
        /// </summary>
        /// <param name="mESSAGE_ID">Initial value of the MESSAGE_ID property.</param>
        /// <param name="mESSAGE_XML">Initial value of the MESSAGE_XML property.</param>
        /// <param name="sIGNATURE">Initial value of the SIGNATURE property.</param>
        public static EXP_FM2_XML CreateEXP_FM2_XML(global::System.Decimal mESSAGE_ID, global::System.Byte[] mESSAGE_XML, global::System.Byte[] sIGNATURE)
        {
            EXP_FM2_XML eXP_FM2_XML = new EXP_FM2_XML();
            eXP_FM2_XML.MESSAGE_ID = mESSAGE_ID;
            eXP_FM2_XML.MESSAGE_XML = mESSAGE_XML;
            eXP_FM2_XML.SIGNATURE = sIGNATURE;
            return eXP_FM2_XML;
        }

        #endregion

        #region Primitive Properties
    
	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal MESSAGE_ID
        {
            get
            {
                return _MESSAGE_ID;
            }
            set
            {
                if (_MESSAGE_ID != value)
                {
                    OnMESSAGE_IDChanging(value);
                    ReportPropertyChanging("MESSAGE_ID");
                    _MESSAGE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESSAGE_ID");
                    OnMESSAGE_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESSAGE_ID;
        partial void OnMESSAGE_IDChanging(global::System.Decimal value);
        partial void OnMESSAGE_IDChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte[] MESSAGE_XML
        {
            get
            {
                return StructuralObject.GetValidValue(_MESSAGE_XML);
            }
            set
            {
                OnMESSAGE_XMLChanging(value);
                ReportPropertyChanging("MESSAGE_XML");
                _MESSAGE_XML = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESSAGE_XML");
                OnMESSAGE_XMLChanged();
            }
        }
        private global::System.Byte[] _MESSAGE_XML;
        partial void OnMESSAGE_XMLChanging(global::System.Byte[] value);
        partial void OnMESSAGE_XMLChanged();
        
    	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte[] SIGNATURE
        {
            get
            {
                return StructuralObject.GetValidValue(_SIGNATURE);
            }
            set
            {
                OnSIGNATUREChanging(value);
                ReportPropertyChanging("SIGNATURE");
                _SIGNATURE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SIGNATURE");
                OnSIGNATUREChanged();
            }
        }
        private global::System.Byte[] _SIGNATURE;
        partial void OnSIGNATUREChanging(global::System.Byte[] value);
        partial void OnSIGNATUREChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_FM2_XML_MESSAGE_ID_FK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "MESS_OFM").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "MESS_OFM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.EXP_FM2_XML_MESSAGE_ID_FK", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
