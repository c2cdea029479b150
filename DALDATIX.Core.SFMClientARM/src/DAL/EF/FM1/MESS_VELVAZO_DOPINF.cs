/*
 * Holds one MESS_VELVAZO_DOPINF row of the Model1 model as an EntityObject: a decimal key, a
 * nullable text column, a nullable numeric column and a reference to a parent MESS_VELVAZO.
 * Setters follow the order Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged, Changed hook, and only the key setter checks for equality. The parent
 * link is kept in the RelationshipManager under the MESS_VELVAZO_DOPINF1 relationship, which both
 * navigation members use.
 */
namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
    #region Именованные структуры

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_DOPINF")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MESS_VELVAZO_DOPINF : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Sets only the key on a new, detached instance. DESCRIPTION and DAYS_COUNT stay null, and
        /// the parent reference is left unset.
        /// </summary>
        public static MESS_VELVAZO_DOPINF CreateMESS_VELVAZO_DOPINF(global::System.Decimal mESS_VELVAZO_ID)
        {
            MESS_VELVAZO_DOPINF mESS_VELVAZO_DOPINF = new MESS_VELVAZO_DOPINF();
            // The field starts at 0, so passing 0 skips the key setter body and raises no change.
            // Any other value, say 7, is stored with one notification.
            mESS_VELVAZO_DOPINF.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            return mESS_VELVAZO_DOPINF;
        }
        #region Простые свойства
    
        /// <summary>
        /// Shares its key with the parent message, as MESS_VELVAZO_ANNOUNCE_SUBJ does. A key change on
        /// an attached entity is rejected.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal MESS_VELVAZO_ID
        {
            get
            {
                return _MESS_VELVAZO_ID;
            }
            set
            {
                // An equal value skips the block, including one that differs only in decimal
                // scale, such as 5.0 against 5, so no hook or notification runs.
                if (_MESS_VELVAZO_ID != value)
                {
                    OnMESS_VELVAZO_IDChanging(value);
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    _MESS_VELVAZO_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        private global::System.Decimal _MESS_VELVAZO_ID;
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The true argument accepts null. The text is kept as given, with no trimming or
                // length check.
                _DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
    
        /// <summary>
        /// Nullable decimal, so null (no count) and 0 are different states. Nothing here rejects
        /// negative or fractional counts, so -1 or 2.5 is stored as given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> DAYS_COUNT
        {
            get
            {
                return _DAYS_COUNT;
            }
            set
            {
                // Assigning the same count again still reports a change, since only the key setter
                // compares values.
                OnDAYS_COUNTChanging(value);
                ReportPropertyChanging("DAYS_COUNT");
                _DAYS_COUNT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DAYS_COUNT");
                OnDAYS_COUNTChanged();
            }
        }
        /// <summary>
        /// Starts null, so a new entity has no count until one is set.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _DAYS_COUNT;
        partial void OnDAYS_COUNTChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnDAYS_COUNTChanged();

        #endregion
    
        #region Навигационные свойства
    
        /// <summary>
        /// The relationship name "MESS_VELVAZO_DOPINF1" differs from the one used by
        /// MESS_VELVAZO_ANNOUNCE_SUBJ. Each string must match its own association in the model.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_DOPINF1", "MESS_VELVAZO")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DAL.EF.FM1.MESS_VELVAZO MESS_VELVAZO
        {
            get
            {
                // Reads the Value of the same EntityReference that MESS_VELVAZOReference returns,
                // or null when it holds none.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO").Value;
            }
            // Assigning a parent replaces the one on this reference, and assigning null removes
            // the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO").Value = value;
            }
        }
        /// <summary>
        /// Не используйте это свойство для назначения значений связанным сущностям в коде. Оно предназначено исключительно для использования в сериализации целевыми объектами в простых сценариях двусторонней привязки, где целевой объект поддерживает источник привязки.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DAL.EF.FM1.MESS_VELVAZO> MESS_VELVAZOReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO");
            }
            set
            {
                // Null is ignored and the current reference stays. A non-null one is registered
                // under the same relationship and role strings as the getter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DAL.EF.FM1.MESS_VELVAZO>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
