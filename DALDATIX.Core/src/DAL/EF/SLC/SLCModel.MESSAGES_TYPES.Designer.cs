namespace DALDATIX.Core.DAL.EF.SLC
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="SLCModel", Name="MESSAGES_TYPES")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MESSAGES_TYPES : EntityObject
    {
        #region Factory Method

        public static MESSAGES_TYPES CreateMESSAGES_TYPES(decimal mESS_TYPE, string mESS_NAME, string mESS_NAME_KZ)
        {
            MESSAGES_TYPES mESSAGES_TYPES = new MESSAGES_TYPES();
            mESSAGES_TYPES.MESS_TYPE = mESS_TYPE;
            mESSAGES_TYPES.MESS_NAME = mESS_NAME;
            mESSAGES_TYPES.MESS_NAME_KZ = mESS_NAME_KZ;
            return mESSAGES_TYPES;
        }

        #endregion
        #region Primitive Properties

        private decimal _MESS_TYPE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                if (_MESS_TYPE != value)
                {
                    this.ReportPropertyChanging("MESS_TYPE");
                    _MESS_TYPE = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_TYPE");
                }
            }
        }

        private string _MESS_NAME;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MESS_NAME
        {
            get
            {
                return _MESS_NAME;
            }
            set
            {
                this.ReportPropertyChanging("MESS_NAME");
                _MESS_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MESS_NAME");
            }
        }

        private string _MESS_DESCRIPTION;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MESS_DESCRIPTION
        {
            get
            {
                return _MESS_DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("MESS_DESCRIPTION");
                _MESS_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MESS_DESCRIPTION");
            }
        }

        private string _MESS_NAME_KZ;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MESS_NAME_KZ
        {
            get
            {
                return _MESS_NAME_KZ;
            }
            set
            {
                this.ReportPropertyChanging("MESS_NAME_KZ");
                _MESS_NAME_KZ = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MESS_NAME_KZ");
            }
        }

        #endregion
    }
}
