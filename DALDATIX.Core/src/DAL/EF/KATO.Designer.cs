#pragma warning disable 1591

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// An object representation of the 'KATO' EntitySet element.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Model3", Name="KATO")]
    public partial class KATO : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new KATO object.
        /// </summary>
        /// <param name="tE">Initial value of the TE property.</param>
        public static KATO CreateKATO(global::System.String tE)
        {
            KATO kATO = new KATO();
            kATO.TE = tE;
            return kATO;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property TE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TE
        {
            get
            {
                return _TE;
            }
            set
            {
                if (_TE != value)
                {
                    OnTEChanging(value);
                    ReportPropertyChanging("TE");
                    _TE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TE");
                    OnTEChanged();
                }
            }
        }
        private global::System.String _TE;
        partial void OnTEChanging(global::System.String value);
        partial void OnTEChanged();
    
        /// <summary>
        /// There are no comments for Property AB in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AB
        {
            get
            {
                return _AB;
            }
            set
            {
                OnABChanging(value);
                ReportPropertyChanging("AB");
                _AB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AB");
                OnABChanged();
            }
        }
        private global::System.String _AB;
        partial void OnABChanging(global::System.String value);
        partial void OnABChanged();
    
        /// <summary>
        /// There are no comments for Property CD in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CD
        {
            get
            {
                return _CD;
            }
            set
            {
                OnCDChanging(value);
                ReportPropertyChanging("CD");
                _CD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CD");
                OnCDChanged();
            }
        }
        private global::System.String _CD;
        partial void OnCDChanging(global::System.String value);
        partial void OnCDChanged();
    
        /// <summary>
        /// There are no comments for Property EF in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EF
        {
            get
            {
                return _EF;
            }
            set
            {
                OnEFChanging(value);
                ReportPropertyChanging("EF");
                _EF = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EF");
                OnEFChanged();
            }
        }
        private global::System.String _EF;
        partial void OnEFChanging(global::System.String value);
        partial void OnEFChanged();
    
        /// <summary>
        /// There are no comments for Property HIJ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HIJ
        {
            get
            {
                return _HIJ;
            }
            set
            {
                OnHIJChanging(value);
                ReportPropertyChanging("HIJ");
                _HIJ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HIJ");
                OnHIJChanged();
            }
        }
        private global::System.String _HIJ;
        partial void OnHIJChanging(global::System.String value);
        partial void OnHIJChanged();
    
        /// <summary>
        /// There are no comments for Property K in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String K
        {
            get
            {
                return _K;
            }
            set
            {
                OnKChanging(value);
                ReportPropertyChanging("K");
                _K = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("K");
                OnKChanged();
            }
        }
        private global::System.String _K;
        partial void OnKChanging(global::System.String value);
        partial void OnKChanged();
    
        /// <summary>
        /// There are no comments for Property KAZ_NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String KAZ_NAME
        {
            get
            {
                return _KAZ_NAME;
            }
            set
            {
                OnKAZ_NAMEChanging(value);
                ReportPropertyChanging("KAZ_NAME");
                _KAZ_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("KAZ_NAME");
                OnKAZ_NAMEChanged();
            }
        }
        private global::System.String _KAZ_NAME;
        partial void OnKAZ_NAMEChanging(global::System.String value);
        partial void OnKAZ_NAMEChanged();
    
        /// <summary>
        /// There are no comments for Property RUS_NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RUS_NAME
        {
            get
            {
                return _RUS_NAME;
            }
            set
            {
                OnRUS_NAMEChanging(value);
                ReportPropertyChanging("RUS_NAME");
                _RUS_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RUS_NAME");
                OnRUS_NAMEChanged();
            }
        }
        private global::System.String _RUS_NAME;
        partial void OnRUS_NAMEChanging(global::System.String value);
        partial void OnRUS_NAMEChanged();
    
        /// <summary>
        /// There are no comments for Property SOATO in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SOATO
        {
            get
            {
                return _SOATO;
            }
            set
            {
                OnSOATOChanging(value);
                ReportPropertyChanging("SOATO");
                _SOATO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SOATO");
                OnSOATOChanged();
            }
        }
        private global::System.String _SOATO;
        partial void OnSOATOChanging(global::System.String value);
        partial void OnSOATOChanged();
    
        /// <summary>
        /// There are no comments for Property TENUMBER in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> TENUMBER
        {
            get
            {
                return _TENUMBER;
            }
            set
            {
                OnTENUMBERChanging(value);
                ReportPropertyChanging("TENUMBER");
                _TENUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TENUMBER");
                OnTENUMBERChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _TENUMBER;
        partial void OnTENUMBERChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnTENUMBERChanged();
    
        /// <summary>
        /// There are no comments for Property TEPARENT in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> TEPARENT
        {
            get
            {
                return _TEPARENT;
            }
            set
            {
                OnTEPARENTChanging(value);
                ReportPropertyChanging("TEPARENT");
                _TEPARENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TEPARENT");
                OnTEPARENTChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _TEPARENT;
        partial void OnTEPARENTChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnTEPARENTChanged();

        #endregion

    }

    #endregion
    
}

#pragma warning restore 1591
