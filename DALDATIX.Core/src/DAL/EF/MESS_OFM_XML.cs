/*
 * Defines the MESS_OFM_XML entity of the Model1 conceptual model as an Entity Framework
 * EntityObject: a decimal key, three optional string columns and a reference to a single MESS_OFM
 * row. Scalar setters report each edit to the ObjectContext's change tracker through
 * ReportPropertyChanging and ReportPropertyChanged. The reference is exposed twice, as MESS_OFM
 * for the related object itself and as MESS_OFMReference for the EntityReference, which lets
 * callers load or attach the relationship. IsReference=true on the DataContract preserves shared
 * references when the object graph is serialized.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model1", Name="MESS_OFM_XML")]
    public class MESS_OFM_XML : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_XML object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_XML CreateMESS_OFM_XML(global::System.Decimal mESS_OFM_ID)
        {
            MESS_OFM_XML mESS_OFM_XML = new MESS_OFM_XML();
            mESS_OFM_XML.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_XML;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// The factory sets only this key, since the three string columns are nullable.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                // The equality check skips notifications when the same key is assigned again; EF
                // rejects a real change on a tracked entity.
                if (_MESS_OFM_ID != value)
                {
                    ReportPropertyChanging("MESS_OFM_ID");
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }
        private global::System.Decimal _MESS_OFM_ID;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String MESS_XML
        {
            get
            {
                return _MESS_XML;
            }
            set
            {
                ReportPropertyChanging("MESS_XML");
                // Passing true allows null, so an entity can be saved without any XML, signature
                // or full-message text.
                _MESS_XML = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_XML");
            }
        }
        private global::System.String _MESS_XML;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String MESS_SIGN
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
        private global::System.String _MESS_SIGN;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String FULLMESS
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
        private global::System.String _FULLMESS;

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model1", "MESS_OFM_XML1", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // Returns Value of the EntityReference, which is null when the related MESS_OFM
                // hasn't been loaded or attached, so a null here doesn't prove that no related row
                // exists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.MESS_OFM_XML1", "MESS_OFM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.MESS_OFM_XML1", "MESS_OFM").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                // Callers use this EntityReference to call Load or to check IsLoaded before
                // reading MESS_OFM; the association name string must match the EDM model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("Model1.MESS_OFM_XML1", "MESS_OFM");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object is kept; a
                // non-null one is installed through InitializeRelatedReference, which EF uses when
                // rebuilding a deserialized graph.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("Model1.MESS_OFM_XML1", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
}
