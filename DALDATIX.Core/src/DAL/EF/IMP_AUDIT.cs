/*
 * Defines an Entity Framework entity mapped to the IMP_AUDIT type of Model6, one row per LOGID
 * key, carrying nullable timestamps, nullable decimals and an error text. The factory sets only
 * the key; every other property starts as null and is filled through its setter. Each setter
 * reports the change to the owning ObjectContext between two partial hooks, so tracked edits are
 * written when the context saves. Only the LOGID setter skips unchanged values; the nullable
 * setters notify on every assignment.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="Model6", Name="IMP_AUDIT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IMP_AUDIT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IMP_AUDIT object.
        /// </summary>
        /// <param name="lOGID">Initial value of the LOGID property.</param>
        public static IMP_AUDIT CreateIMP_AUDIT(global::System.Decimal lOGID)
        {
            // The new entity is detached; it joins a context through ImportContext, for example
            // AddToIMP_AUDIT or the IMP_AUDIT ObjectSet.
            IMP_AUDIT iMP_AUDIT = new IMP_AUDIT();
            iMP_AUDIT.LOGID = lOGID;
            return iMP_AUDIT;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal LOGID
        {
            get
            {
                return _LOGID;
            }
            set
            {
                // An equal value short-circuits the setter. Writing the current LOGID back to a
                // tracked entity therefore raises no key-change notification, which Entity
                // Framework would reject for an attached, unchanged entity.
                if (_LOGID != value)
                {
                    OnLOGIDChanging(value);
                    ReportPropertyChanging("LOGID");
                    _LOGID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LOGID");
                    OnLOGIDChanged();
                }
            }
        }
        /// <summary>
        /// The sole key field; a new entity carries zero here until the factory or the setter
        /// assigns a value.
        /// </summary>
        private decimal _LOGID;
        partial void OnLOGIDChanging(decimal value);
        partial void OnLOGIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PIMPORTSTART
        {
            get
            {
                return _PIMPORTSTART;
            }
            set
            {
                // No equality guard here. Setting PIMPORTSTART to its current value, null
                // included, still fires both hooks and both notifications.
                OnPIMPORTSTARTChanging(value);
                ReportPropertyChanging("PIMPORTSTART");
                // The nullable DateTime overload of SetValidValue passes null through, so clearing
                // the start time is allowed, as the IsNullable=true mapping declares.
                _PIMPORTSTART = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PIMPORTSTART");
                OnPIMPORTSTARTChanged();
            }
        }
        private Nullable<global::System.DateTime> _PIMPORTSTART;
        partial void OnPIMPORTSTARTChanging(global::System.DateTime? value);
        partial void OnPIMPORTSTARTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PIMPORTFINISH
        {
            get
            {
                return _PIMPORTFINISH;
            }
            set
            {
                OnPIMPORTFINISHChanging(value);
                ReportPropertyChanging("PIMPORTFINISH");
                // PIMPORTFINISH is stored independently of PIMPORTSTART; nothing in this setter
                // checks that finish is not earlier than start.
                _PIMPORTFINISH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PIMPORTFINISH");
                OnPIMPORTFINISHChanged();
            }
        }
        private Nullable<global::System.DateTime> _PIMPORTFINISH;
        partial void OnPIMPORTFINISHChanging(global::System.DateTime? value);
        partial void OnPIMPORTFINISHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> ISACCEPTED
        {
            get
            {
                return _ISACCEPTED;
            }
            set
            {
                OnISACCEPTEDChanging(value);
                ReportPropertyChanging("ISACCEPTED");
                // ISACCEPTED is a nullable decimal rather than a bool, so any decimal value, and
                // null, is stored as given.
                _ISACCEPTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISACCEPTED");
                OnISACCEPTEDChanged();
            }
        }
        private Nullable<decimal> _ISACCEPTED;
        partial void OnISACCEPTEDChanging(Nullable<decimal> value);
        partial void OnISACCEPTEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ERRORDESCRIPTION
        {
            get
            {
                return _ERRORDESCRIPTION;
            }
            set
            {
                OnERRORDESCRIPTIONChanging(value);
                ReportPropertyChanging("ERRORDESCRIPTION");
                // Passing true lets ERRORDESCRIPTION be null; this setter applies no length limit
                // to the text.
                _ERRORDESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ERRORDESCRIPTION");
                OnERRORDESCRIPTIONChanged();
            }
        }
        private string _ERRORDESCRIPTION;
        partial void OnERRORDESCRIPTIONChanging(string value);
        partial void OnERRORDESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> MESSID
        {
            get
            {
                return _MESSID;
            }
            set
            {
                OnMESSIDChanging(value);
                ReportPropertyChanging("MESSID");
                // MESSID is an optional decimal stored as given; this class declares no navigation
                // property linking it to another entity.
                _MESSID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSID");
                OnMESSIDChanged();
            }
        }
        private Nullable<decimal> _MESSID;
        partial void OnMESSIDChanging(Nullable<decimal> value);
        partial void OnMESSIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PLOADING_FINISH
        {
            get
            {
                return _PLOADING_FINISH;
            }
            set
            {
                OnPLOADING_FINISHChanging(value);
                ReportPropertyChanging("PLOADING_FINISH");
                // Like the other timestamps, PLOADING_FINISH accepts null and is not ordered
                // against PIMPORTSTART or PIMPORTFINISH here.
                _PLOADING_FINISH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PLOADING_FINISH");
                OnPLOADING_FINISHChanged();
            }
        }
        private Nullable<global::System.DateTime> _PLOADING_FINISH;
        partial void OnPLOADING_FINISHChanging(global::System.DateTime? value);
        partial void OnPLOADING_FINISHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> VERSION
        {
            get
            {
                return _VERSION;
            }
            set
            {
                OnVERSIONChanging(value);
                ReportPropertyChanging("VERSION");
                // The setter neither compares nor increments VERSION; the stored value is exactly
                // what the caller assigned, or null.
                _VERSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERSION");
                OnVERSIONChanged();
            }
        }
        /// <summary>
        /// Last backing field; it holds null on a new entity until VERSION is set.
        /// </summary>
        private Nullable<decimal> _VERSION;
        partial void OnVERSIONChanging(Nullable<decimal> value);
        partial void OnVERSIONChanged();
        #endregion
    
    }
}
