/*
 * Represents one IMP_REFER row of model Model6, identified by LOG_ID and REFERID together, each
 * row pointing to at most one IMP_MESSINFO through the IMP_REFER_OFK association that
 * IMP_MESSINFO's file declares. Scalar setters follow the same order as there: Changing hook,
 * change report, field write, change report, Changed hook. The parent can be reached as the
 * IMP_MESSINFO object itself or as the EntityReference wrapping it.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model6", Name="IMP_REFER")]
    public partial class IMP_REFER : EntityObject
    {
        /// <summary>
        /// Create a new IMP_REFER object.
        /// </summary>
        /// <param name="lOG_ID">Initial value of the LOG_ID property.</param>
        /// <param name="rEFERID">Initial value of the REFERID property.</param>
        public static IMP_REFER CreateIMP_REFER(decimal lOG_ID, decimal rEFERID)
        {
            // Both key parts must be supplied. The result has its strings and date null and no
            // parent until IMP_MESSINFO is set.
            IMP_REFER iMP_REFER = new IMP_REFER();
            iMP_REFER.LOG_ID = lOG_ID;
            iMP_REFER.REFERID = rEFERID;
            return iMP_REFER;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public decimal LOG_ID
        {
            get
            {
                return _LOG_ID;
            }
            set
            {
                // LOG_ID is only half of a composite key, so two rows may share it as long as
                // REFERID differs: (7, 1) and (7, 2) are distinct rows.
                if (_LOG_ID != value)
                {
                    LOG_IDChanging(value);
                    ReportPropertyChanging("LOG_ID");
                    _LOG_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LOG_ID");
                    LOG_IDChanged();
                }
            }
        }
        private decimal _LOG_ID;
        partial void LOG_IDChanging(decimal value);
        partial void LOG_IDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public decimal REFERID
        {
            get
            {
                return _REFERID;
            }
            set
            {
                // The same guard as on LOG_ID: assigning REFERID its current value skips the hooks
                // and the change reports.
                if (_REFERID != value)
                {
                    REFERIDChanging(value);
                    ReportPropertyChanging("REFERID");
                    _REFERID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("REFERID");
                    REFERIDChanged();
                }
            }
        }
        private decimal _REFERID;
        partial void REFERIDChanging(decimal value);
        partial void REFERIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REFER_DOC_NUM
        {
            get
            {
                return _REFER_DOC_NUM;
            }
            set
            {
                REFER_DOC_NUMChanging(value);
                ReportPropertyChanging("REFER_DOC_NUM");
                // Passing true lets null through; any other text is stored without trimming or a
                // length check.
                _REFER_DOC_NUM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REFER_DOC_NUM");
                REFER_DOC_NUMChanged();
            }
        }
        private string _REFER_DOC_NUM;
        partial void REFER_DOC_NUMChanging(string value);
        partial void REFER_DOC_NUMChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> REFER_DOC_DATE
        {
            get
            {
                return _REFER_DOC_DATE;
            }
            set
            {
                REFER_DOC_DATEChanging(value);
                ReportPropertyChanging("REFER_DOC_DATE");
                // The date is kept as given, with no conversion and no comparison with the
                // parent's dates.
                _REFER_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFER_DOC_DATE");
                REFER_DOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _REFER_DOC_DATE;
        partial void REFER_DOC_DATEChanging(Nullable<global::System.DateTime> value);
        partial void REFER_DOC_DATEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string REFER_DOC_OPER
        {
            get
            {
                return _REFER_DOC_OPER;
            }
            set
            {
                REFER_DOC_OPERChanging(value);
                ReportPropertyChanging("REFER_DOC_OPER");
                _REFER_DOC_OPER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REFER_DOC_OPER");
                REFER_DOC_OPERChanged();
            }
        }
        private string _REFER_DOC_OPER;
        partial void REFER_DOC_OPERChanging(string value);
        partial void REFER_DOC_OPERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model6", "IMP_REFER_OFK", "IMP_MESSINFO")]
        [SoapIgnore()]
        [XmlIgnore()]
        public IMP_MESSINFO IMP_MESSINFO
        {
            get
            {
                // Returns the Value of the reference. It is null when the row has no parent, or
                // when the parent has not been loaded into the context; calling Load on
                // IMP_MESSINFOReference fetches it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IMP_MESSINFO>("Model6.IMP_REFER_OFK", "IMP_MESSINFO").Value;
            }
            // Assigning an object relates this row to it, and assigning null removes the
            // relationship. The relationship manager also updates the parent's IMP_REFER
            // collection, so both sides agree.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IMP_MESSINFO>("Model6.IMP_REFER_OFK", "IMP_MESSINFO").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<IMP_MESSINFO> IMP_MESSINFOReference
        {
            get
            {
                // Exposes the EntityReference itself, used to Load the parent explicitly or check
                // IsLoaded. Browsable(false) keeps it out of designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IMP_MESSINFO>("Model6.IMP_REFER_OFK", "IMP_MESSINFO");
            }
            set
            {
                // A null assignment is ignored. A non-null reference goes to
                // InitializeRelatedReference, the path used when a serializer rebuilds the object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IMP_MESSINFO>("Model6.IMP_REFER_OFK", "IMP_MESSINFO", value);
                }
            }
        }
    }
}
