using System;

namespace DALDATIX.Core.DAL.EF
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="IMP_FM2_LOG")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class IMP_FM2_LOG: global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private decimal _ID;
        partial void OnIDChanging(decimal value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal FM2_ID
        {
            get { return _FM2_ID; }
            set
            {
                OnFM2_IDChanging(value);
                ReportPropertyChanging("FM2_ID");
                _FM2_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FM2_ID");
                OnFM2_IDChanged();
            }
        }
        private decimal _FM2_ID;
        partial void OnFM2_IDChanging(decimal value);
        partial void OnFM2_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE_CREATED
        {
            get { return _DATE_CREATED; }
            set
            {
                OnDATE_CREATEDChanging(value);
                ReportPropertyChanging("DATE_CREATED");
                _DATE_CREATED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATED");
                OnDATE_CREATEDChanged();
            }
        }
        private global::System.DateTime _DATE_CREATED;
        partial void OnDATE_CREATEDChanging(global::System.DateTime value);
        partial void OnDATE_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_IMPORTED
        {
            get { return _DATE_IMPORTED; }
            set
            {
                OnDATE_IMPORTEDChanging(value);
                ReportPropertyChanging("DATE_IMPORTED");
                _DATE_IMPORTED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_IMPORTED");
                OnDATE_IMPORTEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_IMPORTED;
        partial void OnDATE_IMPORTEDChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_IMPORTEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_PROCESSED
        {
            get { return _DATE_PROCESSED; }
            set
            {
                OnDATE_PROCESSEDChanging(value);
                ReportPropertyChanging("DATE_PROCESSED");
                _DATE_PROCESSED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_PROCESSED");
                OnDATE_PROCESSEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_PROCESSED;
        partial void OnDATE_PROCESSEDChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_PROCESSEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> IMP_STATUS
        {
            get { return _IMP_STATUS; }
            set
            {
                OnIMP_STATUSChanging(value);
                ReportPropertyChanging("IMP_STATUS");
                _IMP_STATUS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IMP_STATUS");
                OnIMP_STATUSChanged();
            }
        }
        private Nullable<short> _IMP_STATUS;
        partial void OnIMP_STATUSChanging(Nullable<short> value);
        partial void OnIMP_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string IMP_COMMENTS
        {
            get { return _IMP_COMMENTS; }
            set
            {
                OnIMP_COMMENTSChanging(value);
                ReportPropertyChanging("IMP_COMMENTS");
                _IMP_COMMENTS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IMP_COMMENTS");
                OnIMP_COMMENTSChanged();
            }
        }
        private string _IMP_COMMENTS;
        partial void OnIMP_COMMENTSChanging(string value);
        partial void OnIMP_COMMENTSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string XML
        {
            get { return _XML; }
            set
            {
                OnXMLChanging(value);
                ReportPropertyChanging("XML");
                _XML = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML");
                OnXMLChanged();
            }
        }
        private string _XML;
        partial void OnXMLChanging(string value);
        partial void OnXMLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SIGNATURE
        {
            get { return _SIGNATURE; }
            set
            {
                OnSIGNATUREChanging(value);
                ReportPropertyChanging("SIGNATURE");
                _SIGNATURE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SIGNATURE");
                OnSIGNATUREChanged();
            }
        }
        private string _SIGNATURE;
        partial void OnSIGNATUREChanging(string value);
        partial void OnSIGNATUREChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_SIGNED
        {
            get { return _DATE_SIGNED; }
            set
            {
                OnDATE_SIGNEDChanging(value);
                ReportPropertyChanging("DATE_SIGNED");
                _DATE_SIGNED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_SIGNED");
                OnDATE_SIGNEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_SIGNED;
        partial void OnDATE_SIGNEDChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_SIGNEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TRANSPORT_XML
        {
            get { return _TRANSPORT_XML; }
            set
            {
                OnTRANSPORT_XMLChanging(value);
                ReportPropertyChanging("TRANSPORT_XML");
                _TRANSPORT_XML = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TRANSPORT_XML");
                OnTRANSPORT_XMLChanged();
            }
        }
        private string _TRANSPORT_XML;
        partial void OnTRANSPORT_XMLChanging(string value);
        partial void OnTRANSPORT_XMLChanged();

        #region Factory Methods
    
        /// <summary>
        /// Create a new IMP_FM2_LOG object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="fM2_ID">Initial value of the FM2_ID property.</param>
        /// <param name="dATE_CREATED">Initial value of the DATE_CREATED property.</param>
        public static IMP_FM2_LOG CreateIMP_FM2_LOG(decimal id, decimal fM2_ID, global::System.DateTime dATE_CREATED)
        {
            IMP_FM2_LOG iMP_FM2_LOG = new IMP_FM2_LOG();
            iMP_FM2_LOG.ID = id;
            iMP_FM2_LOG.FM2_ID = fM2_ID;
            iMP_FM2_LOG.DATE_CREATED = dATE_CREATED;
            return iMP_FM2_LOG;
        }

        #endregion

    }
}
