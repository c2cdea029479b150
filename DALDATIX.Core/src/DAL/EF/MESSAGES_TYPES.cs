/*
 * Defines the MESSAGES_TYPES entity of the Model1 conceptual model as an Entity Framework
 * EntityObject: a decimal key, two required strings, one optional string and a one-to-many link to
 * MESS_OFM rows. Each setter brackets its assignment with ReportPropertyChanging and
 * ReportPropertyChanged, so the ObjectContext's change tracker records the edit for the next
 * SaveChanges. DataContract with IsReference=true lets WCF serialize the object graph with shared
 * references, so cycles through the MESS_OFM collection don't recurse.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model1", Name="MESSAGES_TYPES")]
    public class MESSAGES_TYPES : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESSAGES_TYPES object.
        /// </summary>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="mESS_NAME">Initial value of the MESS_NAME property.</param>
        /// <param name="mESS_NAME_KZ">Initial value of the MESS_NAME_KZ property.</param>
        public static MESSAGES_TYPES CreateMESSAGES_TYPES(global::System.Decimal mESS_TYPE, global::System.String mESS_NAME, global::System.String mESS_NAME_KZ)
        {
            // The default constructor leaves both required strings null, so the factory sets them
            // here; saving an entity that still holds null in MESS_NAME or MESS_NAME_KZ fails.
            MESSAGES_TYPES mESSAGES_TYPES = new MESSAGES_TYPES();
            mESSAGES_TYPES.MESS_TYPE = mESS_TYPE;
            mESSAGES_TYPES.MESS_NAME = mESS_NAME;
            mESSAGES_TYPES.MESS_NAME_KZ = mESS_NAME_KZ;
            return mESSAGES_TYPES;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                // Only the key setter skips an equal value (decimal equality, so 5 and 5.00
                // match), which avoids a change notification for a key that hasn't moved; EF
                // rejects key changes on an entity the context already tracks.
                if (_MESS_TYPE != value)
                {
                    ReportPropertyChanging("MESS_TYPE");
                    _MESS_TYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_TYPE");
                }
            }
        }
        private global::System.Decimal _MESS_TYPE;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String MESS_NAME
        {
            get
            {
                return _MESS_NAME;
            }
            set
            {
                ReportPropertyChanging("MESS_NAME");
                // Passing false makes SetValidValue throw a ConstraintException for null, so this
                // column can't be cleared; an empty string is still accepted.
                _MESS_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_NAME");
            }
        }
        private global::System.String _MESS_NAME;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String MESS_DESCRIPTION
        {
            get
            {
                return _MESS_DESCRIPTION;
            }
            set
            {
                ReportPropertyChanging("MESS_DESCRIPTION");
                // Passing true lets null through, matching IsNullable=true on the attribute above.
                _MESS_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_DESCRIPTION");
            }
        }
        private global::System.String _MESS_DESCRIPTION;

    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String MESS_NAME_KZ
        {
            get
            {
                return _MESS_NAME_KZ;
            }
            set
            {
                ReportPropertyChanging("MESS_NAME_KZ");
                _MESS_NAME_KZ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_NAME_KZ");
            }
        }
        private global::System.String _MESS_NAME_KZ;

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model1", "MESS_OFM_FK1", "MESS_OFM")]
        public EntityCollection<MESS_OFM> MESS_OFM
        {
            get
            {
                // The collection comes from the relationship manager, keyed by the association
                // name, which must match the EDM model exactly or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM>("Model1.MESS_OFM_FK1", "MESS_OFM");
            }
            set
            {
                // A null assignment is ignored, so setting null never detaches the existing
                // related collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM>("Model1.MESS_OFM_FK1", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
}
