/*
 * Maps one row of the Model5 entity set MESSAGES_FIELD_DIC to an Entity Framework EntityObject
 * whose scalar properties mirror its columns, with FIELD_ID as the sole entity key. Every setter
 * follows the same path. It calls a partial Changing hook, then ReportPropertyChanging so the
 * change tracker can record the old value. StructuralObject.SetValidValue then enforces the
 * column's nullability, the field is written, and ReportPropertyChanged and a partial Changed hook
 * follow. SLKContext exposes these objects through its MESSAGES_FIELD_DIC ObjectSet and
 * AddToMESSAGES_FIELD_DIC. The Serializable and DataContract attributes let an instance pass
 * through binary or data contract serialization, with shared references kept as one object.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    [EdmEntityTypeAttribute(NamespaceName="Model5", Name="MESSAGES_FIELD_DIC")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESSAGES_FIELD_DIC : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new MESSAGES_FIELD_DIC object.
        /// </summary>
        /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        /// <param name="vERSION_ID">Initial value of the VERSION_ID property.</param>
        /// <param name="fIELD_XPATH">Initial value of the FIELD_XPATH property.</param>
        /// <param name="fIELD_ID">Initial value of the FIELD_ID property.</param>
        public static MESSAGES_FIELD_DIC CreateMESSAGES_FIELD_DIC(global::System.Decimal mESS_TYPE, global::System.Decimal vERSION_ID, global::System.String fIELD_XPATH, global::System.Decimal fIELD_ID)
        {
            // The factory fills only the four non-nullable columns, and every string and nullable
            // column stays null until set. Each assignment goes through the public setter, so a
            // null fIELD_XPATH makes SetValidValue throw a ConstraintException here. A fIELD_ID of
            // 0 raises no change notification, because the key setter's equality guard sees the
            // default 0 already in place.
            MESSAGES_FIELD_DIC mESSAGES_FIELD_DIC = new MESSAGES_FIELD_DIC();
            mESSAGES_FIELD_DIC.MESS_TYPE = mESS_TYPE;
            mESSAGES_FIELD_DIC.VERSION_ID = vERSION_ID;
            mESSAGES_FIELD_DIC.FIELD_XPATH = fIELD_XPATH;
            mESSAGES_FIELD_DIC.FIELD_ID = fIELD_ID;
            return mESSAGES_FIELD_DIC;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Non-key and non-nullable; a decimal cannot be null, so a new object holds 0 here until a
        /// caller assigns a value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                // The Changing hook runs before anything is reported, so an implementation in
                // another part of this partial class can inspect the incoming value, or reject it
                // by throwing, while the entity is still unchanged.
                OnMESS_TYPEChanging(value);
                // ReportPropertyChanging must come before the field write, because the tracker
                // captures the original value at this point. Reporting after the assignment would
                // record the new value as the original, and SaveChanges could not tell that the
                // column changed.
                ReportPropertyChanging("MESS_TYPE");
                // For a value type SetValidValue returns the value unchanged; the call keeps every
                // setter on the same validation path.
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        /// <summary>
        /// Backing field read by the getter; writing it directly bypasses change tracking, so an
        /// attached entity would not be marked modified.
        /// </summary>
        private global::System.Decimal _MESS_TYPE;
        /// <summary>
        /// If no other part of this partial class implements these hooks, the compiler removes the
        /// calls in the setter and they cost nothing.
        /// </summary>
        partial void OnMESS_TYPEChanging(global::System.Decimal value);
        partial void OnMESS_TYPEChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal VERSION_ID
        {
            get
            {
                return _VERSION_ID;
            }
            set
            {
                OnVERSION_IDChanging(value);
                ReportPropertyChanging("VERSION_ID");
                _VERSION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERSION_ID");
                OnVERSION_IDChanged();
            }
        }
        private global::System.Decimal _VERSION_ID;
        partial void OnVERSION_IDChanging(global::System.Decimal value);
        partial void OnVERSION_IDChanged();
    
        /// <summary>
        /// Nullable string column; null is accepted and stored as is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIELD_NAME
        {
            get
            {
                return _FIELD_NAME;
            }
            set
            {
                OnFIELD_NAMEChanging(value);
                ReportPropertyChanging("FIELD_NAME");
                // The second argument true tells SetValidValue that null is allowed, so clearing
                // the name with null passes without an exception.
                _FIELD_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIELD_NAME");
                OnFIELD_NAMEChanged();
            }
        }
        private global::System.String _FIELD_NAME;
        partial void OnFIELD_NAMEChanging(global::System.String value);
        partial void OnFIELD_NAMEChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIELD_DESCRIPTION
        {
            get
            {
                return _FIELD_DESCRIPTION;
            }
            set
            {
                OnFIELD_DESCRIPTIONChanging(value);
                ReportPropertyChanging("FIELD_DESCRIPTION");
                _FIELD_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIELD_DESCRIPTION");
                OnFIELD_DESCRIPTIONChanged();
            }
        }
        private global::System.String _FIELD_DESCRIPTION;
        partial void OnFIELD_DESCRIPTIONChanging(global::System.String value);
        partial void OnFIELD_DESCRIPTIONChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIELD_TYPE
        {
            get
            {
                return _FIELD_TYPE;
            }
            set
            {
                OnFIELD_TYPEChanging(value);
                ReportPropertyChanging("FIELD_TYPE");
                _FIELD_TYPE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIELD_TYPE");
                OnFIELD_TYPEChanged();
            }
        }
        private global::System.String _FIELD_TYPE;
        partial void OnFIELD_TYPEChanging(global::System.String value);
        partial void OnFIELD_TYPEChanged();
    
        /// <summary>
        /// Nullable int column, so null means no length is stored, which differs from a stored
        /// length of 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FIELD_LEN
        {
            get
            {
                return _FIELD_LEN;
            }
            set
            {
                OnFIELD_LENChanging(value);
                ReportPropertyChanging("FIELD_LEN");
                // A Nullable<int> passes through SetValidValue unchanged, including null.
                _FIELD_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FIELD_LEN");
                OnFIELD_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _FIELD_LEN;
        partial void OnFIELD_LENChanging(Nullable<global::System.Int32> value);
        partial void OnFIELD_LENChanged();
    
        /// <summary>
        /// Required string column; with the factory parameter it is one of the four values every
        /// new object must carry.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FIELD_XPATH
        {
            get
            {
                return _FIELD_XPATH;
            }
            set
            {
                OnFIELD_XPATHChanging(value);
                ReportPropertyChanging("FIELD_XPATH");
                // The false flag makes SetValidValue throw a ConstraintException on null, so the
                // field keeps its old value; an empty string is still accepted.
                _FIELD_XPATH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FIELD_XPATH");
                OnFIELD_XPATHChanged();
            }
        }
        private global::System.String _FIELD_XPATH;
        partial void OnFIELD_XPATHChanging(global::System.String value);
        partial void OnFIELD_XPATHChanged();
    
        /// <summary>
        /// Sole entity key, so two objects with the same FIELD_ID cannot both be attached to one
        /// context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal FIELD_ID
        {
            get
            {
                return _FIELD_ID;
            }
            set
            {
                // The equality guard skips all notification when an equal key is assigned again.
                // Decimal equality ignores scale, so assigning 5.00m over 5m is a no-op and the
                // stored value keeps the scale of 5m.
                if (_FIELD_ID != value)
                {
                    OnFIELD_IDChanging(value);
                    // Once the entity is tracked in any state other than Added, the tracker
                    // rejects a key change at this call with an InvalidOperationException, before
                    // the field is written.
                    ReportPropertyChanging("FIELD_ID");
                    _FIELD_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FIELD_ID");
                    OnFIELD_IDChanged();
                }
            }
        }
        private global::System.Decimal _FIELD_ID;
        partial void OnFIELD_IDChanging(global::System.Decimal value);
        partial void OnFIELD_IDChanged();
    
        /// <summary>
        /// Optional string column; null passes validation like the other nullable strings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIELD_NAME_KZ
        {
            get
            {
                return _FIELD_NAME_KZ;
            }
            set
            {
                OnFIELD_NAME_KZChanging(value);
                ReportPropertyChanging("FIELD_NAME_KZ");
                _FIELD_NAME_KZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIELD_NAME_KZ");
                OnFIELD_NAME_KZChanged();
            }
        }
        private global::System.String _FIELD_NAME_KZ;
        partial void OnFIELD_NAME_KZChanging(global::System.String value);
        partial void OnFIELD_NAME_KZChanged();
    
        /// <summary>
        /// Held as a string rather than a number, so values keep leading zeros or non-digit
        /// characters exactly as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIELD_NUM_IN_FORM
        {
            get
            {
                return _FIELD_NUM_IN_FORM;
            }
            set
            {
                OnFIELD_NUM_IN_FORMChanging(value);
                ReportPropertyChanging("FIELD_NUM_IN_FORM");
                _FIELD_NUM_IN_FORM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIELD_NUM_IN_FORM");
                OnFIELD_NUM_IN_FORMChanged();
            }
        }
        private global::System.String _FIELD_NUM_IN_FORM;
        partial void OnFIELD_NUM_IN_FORMChanging(global::System.String value);
        partial void OnFIELD_NUM_IN_FORMChanged();
    
        /// <summary>
        /// Nullable decimal, so null and 0 are distinct stored values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> FIELD_DIC_NUM
        {
            get
            {
                return _FIELD_DIC_NUM;
            }
            set
            {
                OnFIELD_DIC_NUMChanging(value);
                ReportPropertyChanging("FIELD_DIC_NUM");
                _FIELD_DIC_NUM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FIELD_DIC_NUM");
                OnFIELD_DIC_NUMChanged();
            }
        }
        private Nullable<global::System.Decimal> _FIELD_DIC_NUM;
        partial void OnFIELD_DIC_NUMChanging(Nullable<global::System.Decimal> value);
        partial void OnFIELD_DIC_NUMChanged();
    
        /// <summary>
        /// Set independently of FIELD_DIC_NUM; nothing in this class requires both to be null or
        /// both to be set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> FIELD_DIC_TYPE
        {
            get
            {
                return _FIELD_DIC_TYPE;
            }
            set
            {
                OnFIELD_DIC_TYPEChanging(value);
                ReportPropertyChanging("FIELD_DIC_TYPE");
                _FIELD_DIC_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FIELD_DIC_TYPE");
                OnFIELD_DIC_TYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _FIELD_DIC_TYPE;
        partial void OnFIELD_DIC_TYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnFIELD_DIC_TYPEChanged();
    
        /// <summary>
        /// Optional string; null passes validation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ROOTTAG
        {
            get
            {
                return _ROOTTAG;
            }
            set
            {
                OnROOTTAGChanging(value);
                ReportPropertyChanging("ROOTTAG");
                _ROOTTAG = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ROOTTAG");
                OnROOTTAGChanged();
            }
        }
        private global::System.String _ROOTTAG;
        partial void OnROOTTAGChanging(global::System.String value);
        partial void OnROOTTAGChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CHECKEDTAG
        {
            get
            {
                return _CHECKEDTAG;
            }
            set
            {
                OnCHECKEDTAGChanging(value);
                ReportPropertyChanging("CHECKEDTAG");
                // true means CHECKEDTAG may be cleared with null.
                _CHECKEDTAG = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CHECKEDTAG");
                OnCHECKEDTAGChanged();
            }
        }
        private global::System.String _CHECKEDTAG;
        partial void OnCHECKEDTAGChanging(global::System.String value);
        partial void OnCHECKEDTAGChanged();
        #endregion
    }
}
