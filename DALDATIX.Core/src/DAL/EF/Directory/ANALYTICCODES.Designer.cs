using System;

namespace DALDATIX.Core.DAL.EF.Directory
{
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DirectoryModel", Name="ANALYTICCODES")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ANALYTICCODES: global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Methods
    
        /// <summary>
        /// Create a new ANALYTICCODES object.
        /// </summary>
        /// <param name="aNALYTICTYPE">Initial value of the ANALYTICTYPE property.</param>
        /// <param name="aNALYTICCODE">Initial value of the ANALYTICCODE property.</param>
        /// <param name="nAME">Initial value of the NAME property.</param>
        public static ANALYTICCODES CreateANALYTICCODES(decimal aNALYTICTYPE, decimal aNALYTICCODE, string nAME)
        {
            ANALYTICCODES aNALYTICCODES = new ANALYTICCODES();
            aNALYTICCODES.ANALYTICTYPE = aNALYTICTYPE;
            aNALYTICCODES.ANALYTICCODE = aNALYTICCODE;
            aNALYTICCODES.NAME = nAME;
            return aNALYTICCODES;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ANALYTICTYPE
        {
            get { return _ANALYTICTYPE; }
            set
            {
                if (_ANALYTICTYPE != value)
                {
                    OnANALYTICTYPEChanging(value);
                    ReportPropertyChanging("ANALYTICTYPE");
                    _ANALYTICTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ANALYTICTYPE");
                    OnANALYTICTYPEChanged();
                }
            }
        }
        private decimal _ANALYTICTYPE;
        partial void OnANALYTICTYPEChanging(decimal value);
        partial void OnANALYTICTYPEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ANALYTICCODE
        {
            get { return _ANALYTICCODE; }
            set
            {
                if (_ANALYTICCODE != value)
                {
                    OnANALYTICCODEChanging(value);
                    ReportPropertyChanging("ANALYTICCODE");
                    _ANALYTICCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ANALYTICCODE");
                    OnANALYTICCODEChanged();
                }
            }
        }
        private decimal _ANALYTICCODE;
        partial void OnANALYTICCODEChanging(decimal value);
        partial void OnANALYTICCODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EXTRACODE
        {
            get { return _EXTRACODE; }
            set
            {
                OnEXTRACODEChanging(value);
                ReportPropertyChanging("EXTRACODE");
                _EXTRACODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EXTRACODE");
                OnEXTRACODEChanged();
            }
        }
        private string _EXTRACODE;
        partial void OnEXTRACODEChanging(string value);
        partial void OnEXTRACODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> PARENTCODE
        {
            get { return _PARENTCODE; }
            set
            {
                OnPARENTCODEChanging(value);
                ReportPropertyChanging("PARENTCODE");
                _PARENTCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PARENTCODE");
                OnPARENTCODEChanged();
            }
        }
        private Nullable<decimal> _PARENTCODE;
        partial void OnPARENTCODEChanging(Nullable<decimal> value);
        partial void OnPARENTCODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME
        {
            get { return _NAME; }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME_KZ
        {
            get { return _NAME_KZ; }
            set
            {
                OnNAME_KZChanging(value);
                ReportPropertyChanging("NAME_KZ");
                _NAME_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME_KZ");
                OnNAME_KZChanged();
            }
        }
        private string _NAME_KZ;
        partial void OnNAME_KZChanging(string value);
        partial void OnNAME_KZChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SHORTNAME
        {
            get { return _SHORTNAME; }
            set
            {
                OnSHORTNAMEChanging(value);
                ReportPropertyChanging("SHORTNAME");
                _SHORTNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHORTNAME");
                OnSHORTNAMEChanged();
            }
        }
        private string _SHORTNAME;
        partial void OnSHORTNAMEChanging(string value);
        partial void OnSHORTNAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SHORTNAME_KZ
        {
            get { return _SHORTNAME_KZ; }
            set
            {
                OnSHORTNAME_KZChanging(value);
                ReportPropertyChanging("SHORTNAME_KZ");
                _SHORTNAME_KZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHORTNAME_KZ");
                OnSHORTNAME_KZChanged();
            }
        }
        private string _SHORTNAME_KZ;
        partial void OnSHORTNAME_KZChanging(string value);
        partial void OnSHORTNAME_KZChanged();

        #endregion

        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DirectoryModel", "SYS_C0011895", "ANALYTICTYPES")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ANALYTICTYPES ANALYTICTYPES
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011895", "ANALYTICTYPES").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011895", "ANALYTICTYPES").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ANALYTICTYPES> ANALYTICTYPESReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011895", "ANALYTICTYPES");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ANALYTICTYPES>("DirectoryModel.SYS_C0011895", "ANALYTICTYPES", value);
                }
            }
        }

        #endregion
    }
}
