namespace DALDATIX.Core.DAL.EF.SLC
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="FM1_REVISION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FM1_REVISION : EntityObject
    {
        #region Factory Method

        public static FM1_REVISION CreateFM1_REVISION(string fM1_REVISION_GUID, decimal fM1_VERSION, DateTime sTART_DATE, decimal fM1_REVISION_ID)
        {
            FM1_REVISION fM1_REVISION = new FM1_REVISION();
            fM1_REVISION.FM1_REVISION_GUID = fM1_REVISION_GUID;
            fM1_REVISION.FM1_VERSION = fM1_VERSION;
            fM1_REVISION.START_DATE = sTART_DATE;
            fM1_REVISION.FM1_REVISION_ID = fM1_REVISION_ID;
            return fM1_REVISION;
        }

        #endregion
        #region Primitive Properties

        private string _FM1_REVISION_GUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string FM1_REVISION_GUID
        {
            get
            {
                return _FM1_REVISION_GUID;
            }
            set
            {
                if (_FM1_REVISION_GUID != value)
                {
                    this.ReportPropertyChanging("FM1_REVISION_GUID");
                    _FM1_REVISION_GUID = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("FM1_REVISION_GUID");
                }
            }
        }

        private decimal _FM1_VERSION;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal FM1_VERSION
        {
            get
            {
                return _FM1_VERSION;
            }
            set
            {
                this.ReportPropertyChanging("FM1_VERSION");
                _FM1_VERSION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FM1_VERSION");
            }
        }

        private DateTime _START_DATE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime START_DATE
        {
            get
            {
                return _START_DATE;
            }
            set
            {
                this.ReportPropertyChanging("START_DATE");
                _START_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("START_DATE");
            }
        }

        private Nullable<DateTime> _END_DATE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> END_DATE
        {
            get
            {
                return _END_DATE;
            }
            set
            {
                this.ReportPropertyChanging("END_DATE");
                _END_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("END_DATE");
            }
        }

        private decimal _FM1_REVISION_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal FM1_REVISION_ID
        {
            get
            {
                return _FM1_REVISION_ID;
            }
            set
            {
                this.ReportPropertyChanging("FM1_REVISION_ID");
                _FM1_REVISION_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FM1_REVISION_ID");
            }
        }

        #endregion
    }
}
