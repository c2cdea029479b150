/*
 * Maps the RegistrationRequestModel entity MESS_OFM_XML, keyed by MESS_OFM_ID and holding three
 * nullable text columns: MESS_XML, MESS_SIGN and FULLMESS. Setters follow the EntityObject pattern
 * of the sibling entities, with change notification around each write. The MESS_OFM property
 * resolves the other end of the MESS_OFM_XML1 association, the one that MESS_OFM.MESS_OFM_XML also
 * uses. The factory requires only the key.
 */
namespace DALDATIX.Core.DAL.EF.RegistrationRequest
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RegistrationRequestModel", Name="MESS_OFM_XML")]
    public class MESS_OFM_XML : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_XML object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_XML CreateMESS_OFM_XML(decimal mESS_OFM_ID)
        {
            // CreateMESS_OFM_XML(9) gives key 9 with all three text columns null. With 0, the
            // guarded key setter sees no change from the default and reports nothing.
            MESS_OFM_XML mESS_OFM_XML = new MESS_OFM_XML();
            mESS_OFM_XML.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_XML;
        }

        #endregion
        #region Primitive Properties
    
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
        /// All three text columns pass true to SetValidValue, so null is accepted and an object
        /// holding only a key is valid in memory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_XML
        {
            get
            {
                return _MESS_XML;
            }
            set
            {
                ReportPropertyChanging("MESS_XML");
                _MESS_XML = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_XML");
            }
        }
        private string _MESS_XML;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_SIGN
        {
            get
            {
                return _MESS_SIGN;
            }
            set
            {
                ReportPropertyChanging("MESS_SIGN");
                _MESS_SIGN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_SIGN");
            }
        }
        private string _MESS_SIGN;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FULLMESS
        {
            get
            {
                return _FULLMESS;
            }
            set
            {
                ReportPropertyChanging("FULLMESS");
                _FULLMESS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FULLMESS");
            }
        }
        private string _FULLMESS;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RegistrationRequestModel", "MESS_OFM_XML1", "MESS_OFM")]
        [XmlIgnore]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // Null when no MESS_OFM is attached or loaded for this row. Setting it also
                // updates MESS_OFM.MESS_OFM_XML on the other object, since both properties name
                // the same association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM");
            }
            set
            {
                // Only a non-null reference is passed on; assigning null leaves the existing
                // relationship as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("RegistrationRequestModel.MESS_OFM_XML1", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
}
