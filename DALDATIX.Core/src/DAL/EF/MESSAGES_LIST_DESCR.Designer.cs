#pragma warning disable 1591

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'MESSAGES_LIST_DESCR' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="MESSAGES_LIST_DESCR")]
    public partial class MESSAGES_LIST_DESCR : global::System.Data.Objects.DataClasses.EntityObject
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
            MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR = new MESSAGES_LIST_DESCR();
            mESSAGES_LIST_DESCR.TABLENAME = tABLENAME;
            mESSAGES_LIST_DESCR.STAGESID = sTAGESID;
            mESSAGES_LIST_DESCR.STATUSID = sTATUSID;
            mESSAGES_LIST_DESCR.DOCTYPE = dOCTYPE;
            return mESSAGES_LIST_DESCR;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property TABLENAME in the schema.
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
        /// There are no comments for Property STAGESID in the schema.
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
        /// There are no comments for Property STATUSID in the schema.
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
        /// There are no comments for Property DOCTYPE in the schema.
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
        /// There are no comments for Property DESCR_RUS in the schema.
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
        /// There are no comments for Property DESCR_EN in the schema.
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
        /// There are no comments for Property DESCR_KAZ in the schema.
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

    #endregion
    
}

#pragma warning restore 1591
