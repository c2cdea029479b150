/*
 * Defines an Entity Framework entity for the FM1MessagesModel type MESS_OFM_ANNOUNCE_INFO. It has
 * a decimal key MESS_OFM_ID, several nullable decimal and date columns, and one reference to a
 * MESS_OFM entity. Every scalar setter runs the same sequence: partial Changing hook,
 * ReportPropertyChanging, assignment through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the partial Changed hook. This order lets the change tracker see the
 * old value before the field moves. The navigation members do not store the related entity in a
 * field; they reach it through the RelationshipManager using the association MESS_OFM_ANNONCE_IFK1
 * and the end named MESS_OFM.
 */
namespace DALDATIX.Core.DAL.EF.FM1
{
    #region Contexts
    
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_INFO")]
    [DataContract(IsReference=true)]
    public partial class MESS_OFM_ANNOUNCE_INFO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_INFO object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_ANNOUNCE_INFO CreateMESS_OFM_ANNOUNCE_INFO(global::System.Decimal mESS_OFM_ID)
        {
            // The factory sets only the key, so every other scalar property starts as null and
            // MESS_OFM starts unset. The returned object belongs to no context until the caller
            // adds or attaches it.
            MESS_OFM_ANNOUNCE_INFO mESS_OFM_ANNOUNCE_INFO = new MESS_OFM_ANNOUNCE_INFO();
            // The key is assigned through the property rather than the field, so the equality
            // check below applies. For example, CreateMESS_OFM_ANNOUNCE_INFO(0) matches the
            // field's default of 0, so no change events fire, while
            // CreateMESS_OFM_ANNOUNCE_INFO(7) runs the full reporting sequence.
            mESS_OFM_ANNOUNCE_INFO.MESS_OFM_ID = mESS_OFM_ID;
            return mESS_OFM_ANNOUNCE_INFO;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            set
            {
                // Only the key setter compares before reporting, so assigning 5 when the key is
                // already 5 raises no hooks and no change notifications.
                if (_MESS_OFM_ID != value)
                {
                    // This hook and OnMESS_OFM_IDChanged do nothing unless another part of this
                    // partial class implements them. Either hook receives control around every
                    // real key change.
                    OnMESS_OFM_IDChanging(value);
                    // ReportPropertyChanging must come before the assignment so the state manager
                    // can record the value being replaced. Reversing the two calls would hand the
                    // tracker the new value as the original.
                    ReportPropertyChanging("MESS_OFM_ID");
                    // For a non-nullable decimal, SetValidValue returns the value unchanged, so
                    // any decimal is stored as given.
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0 until the factory or a caller assigns a different
        /// value.
        /// </summary>
        private global::System.Decimal _MESS_OFM_ID;
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> MESS_NUMBER
        {
            get
            {
                return _MESS_NUMBER;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check, so assigning the
                // current value (including null over null) still raises both hooks and both change
                // notifications.
                OnMESS_NUMBERChanging(value);
                ReportPropertyChanging("MESS_NUMBER");
                // Null passes through SetValidValue, which matches IsNullable=true on the
                // attribute above.
                _MESS_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_NUMBER");
                OnMESS_NUMBERChanged();
            }
        }
        /// <summary>
        /// Backing field; remains null until assigned or filled when the entity is materialized.
        /// </summary>
        private Nullable<global::System.Decimal> _MESS_NUMBER;
        partial void OnMESS_NUMBERChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> MESS_DATE
        {
            get
            {
                return _MESS_DATE;
            }
            set
            {
                // Same unconditional reporting sequence as the other nullable properties; a null
                // date is accepted.
                OnMESS_DATEChanging(value);
                ReportPropertyChanging("MESS_DATE");
                _MESS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_DATE");
                OnMESS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MESS_DATE;
        partial void OnMESS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnMESS_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                // Any decimal or null is stored; no range is checked here, so validation must go
                // in the partial OnMESS_TYPEChanging hook or in the caller.
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_TYPE;
        partial void OnMESS_TYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> MESS_OPER_STATUS
        {
            get
            {
                return _MESS_OPER_STATUS;
            }
            set
            {
                // Reports a change on every assignment, even an unchanged one, so a tracked entity
                // can be flagged as modified by a repeated write.
                OnMESS_OPER_STATUSChanging(value);
                ReportPropertyChanging("MESS_OPER_STATUS");
                _MESS_OPER_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_OPER_STATUS");
                OnMESS_OPER_STATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_OPER_STATUS;
        partial void OnMESS_OPER_STATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_OPER_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> MESS_REASON_CODE
        {
            get
            {
                return _MESS_REASON_CODE;
            }
            set
            {
                // The Changing hook receives the incoming value before the field changes, while
                // the Changed hook runs after the field already holds it.
                OnMESS_REASON_CODEChanging(value);
                ReportPropertyChanging("MESS_REASON_CODE");
                _MESS_REASON_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_REASON_CODE");
                OnMESS_REASON_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_REASON_CODE;
        partial void OnMESS_REASON_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_REASON_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> MESS_SUSPIC_CODE
        {
            get
            {
                return _MESS_SUSPIC_CODE;
            }
            set
            {
                // Follows the same order as the others: the tracker is notified before the field
                // is overwritten and again after.
                OnMESS_SUSPIC_CODEChanging(value);
                ReportPropertyChanging("MESS_SUSPIC_CODE");
                _MESS_SUSPIC_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_SUSPIC_CODE");
                OnMESS_SUSPIC_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_SUSPIC_CODE;
        partial void OnMESS_SUSPIC_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_SUSPIC_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> MESS_TRANS_DATE
        {
            get
            {
                return _MESS_TRANS_DATE;
            }
            set
            {
                // Nullable date setter with the same unconditional notification as MESS_DATE.
                OnMESS_TRANS_DATEChanging(value);
                ReportPropertyChanging("MESS_TRANS_DATE");
                _MESS_TRANS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TRANS_DATE");
                OnMESS_TRANS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MESS_TRANS_DATE;
        partial void OnMESS_TRANS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnMESS_TRANS_DATEChanged();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_IFK1", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // Reads the Value of the EntityReference for the MESS_OFM end. The result is null
                // when no related MESS_OFM is attached or loaded, so callers may need to load it
                // through MESS_OFMReference first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM").Value;
            }
            // Assigning here sets the reference's Value, which links or unlinks the related
            // MESS_OFM through the same association the getter reads.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                // Returns the same EntityReference that the MESS_OFM property wraps, giving access
                // to its Load and IsLoaded members.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM");
            }
            set
            {
                // A null assignment is ignored, so setting this property to null leaves the
                // existing reference in place. A non-null value is installed with
                // InitializeRelatedReference, which the DataMember attribute lets the serializer
                // use when restoring the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM", value);
                }
            }
        }

        #endregion

    }

    #endregion
    
}
