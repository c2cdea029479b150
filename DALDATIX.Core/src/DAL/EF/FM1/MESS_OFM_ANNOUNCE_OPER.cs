/*
 * Maps one MESS_OFM_ANNOUNCE_OPER entity of the FM1MessagesModel onto an Entity Framework
 * EntityObject: a decimal key MESS_OFM_ID, a set of nullable decimal, string and date columns, and
 * a reference to a parent MESS_OFM. Every scalar setter runs the same chain: partial Changing
 * hook, ReportPropertyChanging, a store through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the partial Changed hook. That chain is how the object context's
 * change tracker and any property-change listeners learn about each assignment. Only the key
 * setter ignores an assignment of the value it already holds. The parent reference is kept by the
 * RelationshipManager rather than in a field of this class.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DALDATIX.Core.DAL.EF.FM1
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_OPER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_OFM_ANNOUNCE_OPER : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MESS_OFM_ANNOUNCE_OPER object.
        /// </summary>
        /// <param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        public static MESS_OFM_ANNOUNCE_OPER CreateMESS_OFM_ANNOUNCE_OPER(global::System.Decimal mESS_OFM_ID)
        {
            // The parameterless constructor leaves every non-key property at its default, which is
            // null for all the strings, nullable decimals and nullable dates. The new object
            // belongs to no context, so a caller must add or attach it before any save can include
            // it.
            MESS_OFM_ANNOUNCE_OPER mESS_OFM_ANNOUNCE_OPER = new MESS_OFM_ANNOUNCE_OPER();
            // This goes through the property setter, so the key hooks and change notifications
            // run. A fresh instance already holds 0, so passing 0 makes the setter's inequality
            // test false and nothing is reported, though the key still ends up as 0.
            mESS_OFM_ANNOUNCE_OPER.MESS_OFM_ID = mESS_OFM_ID;
            // The returned entity is detached with only the key set; the parent MESS_OFM reference
            // is still empty.
            return mESS_OFM_ANNOUNCE_OPER;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_OFM_ID
        {
            // Reads the backing field directly; no tracker or relationship call is involved, so
            // the read is cheap and has no side effects.
            get
            {
                return _MESS_OFM_ID;
            }
            // Key setter: in Entity Framework, ReportPropertyChanging on a key member throws when
            // the context tracks the entity in a state other than Added, so set the key before
            // attaching or while the entity is still Added.
            set
            {
                // Example: with the key at 5, assigning 5 skips everything and no hook or
                // notification fires; assigning 6 runs the full chain. The non-key setters below
                // have no such guard.
                if (_MESS_OFM_ID != value)
                {
                    // Receives the incoming value before the field changes. Without a partial
                    // implementation elsewhere in the class, the compiler removes this call.
                    OnMESS_OFM_IDChanging(value);
                    // Must come before the write so the tracker can capture the value about to be
                    // replaced as the original.
                    ReportPropertyChanging("MESS_OFM_ID");
                    // For a non-nullable decimal, SetValidValue has no null case to reject and
                    // returns the value unchanged.
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    // Tells the tracker and listeners the write is done; it must pair with the
                    // earlier ReportPropertyChanging for the same name.
                    ReportPropertyChanged("MESS_OFM_ID");
                    // Runs after the field holds the new value, so an implementation can read
                    // MESS_OFM_ID and see 6 in the example above.
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until the factory, a setter or materialization from the store assigns it.
        /// </summary>
        private global::System.Decimal _MESS_OFM_ID;
        /// <summary>
        /// Declaration only; any implementation lives in another part of this partial class.
        /// </summary>
        partial void OnMESS_OFM_IDChanging(global::System.Decimal value);
        partial void OnMESS_OFM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_NUMBER
        {
            // Returns null when the column held no value or nothing has been assigned.
            get
            {
                return _OPER_NUMBER;
            }
            // No equality check here, so assigning the string already stored still raises both
            // hooks and both notifications.
            set
            {
                // The hook sees the raw incoming string, which may be null.
                OnOPER_NUMBERChanging(value);
                ReportPropertyChanging("OPER_NUMBER");
                // The true argument marks the column nullable, so a null string is stored as given
                // instead of being rejected.
                _OPER_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_NUMBER");
                OnOPER_NUMBERChanged();
            }
        }
        /// <summary>
        /// Null by default; stays null for an instance built by the factory.
        /// </summary>
        private global::System.String _OPER_NUMBER;
        partial void OnOPER_NUMBERChanging(global::System.String value);
        partial void OnOPER_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDVIEW
        {
            // Returns a Nullable<decimal>; callers must check HasValue before using .Value.
            get
            {
                return _OPER_IDVIEW;
            }
            set
            {
                // Gets the nullable value, so an implementation must handle null as well as a
                // number.
                OnOPER_IDVIEWChanging(value);
                ReportPropertyChanging("OPER_IDVIEW");
                // The Nullable<decimal> overload of SetValidValue passes null through, so clearing
                // the column is allowed.
                _OPER_IDVIEW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDVIEW");
                OnOPER_IDVIEWChanged();
            }
        }
        /// <summary>
        /// Null until assigned or loaded.
        /// </summary>
        private Nullable<global::System.Decimal> _OPER_IDVIEW;
        partial void OnOPER_IDVIEWChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_IDVIEWChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_IDTYPE
        {
            // Same read path as the other scalar getters: the field only, with no tracker
            // involvement.
            get
            {
                return _OPER_IDTYPE;
            }
            // Runs the full notification chain even when the value is unchanged, for example
            // assigning null over null.
            set
            {
                OnOPER_IDTYPEChanging(value);
                ReportPropertyChanging("OPER_IDTYPE");
                // Stored without range checks, so any decimal, including negatives and zero, is
                // accepted here.
                _OPER_IDTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDTYPE");
                OnOPER_IDTYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_IDTYPE;
        partial void OnOPER_IDTYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_IDTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_MEMBERS_COUNT
        {
            // Held as a nullable decimal rather than an integer, so fractional values are
            // representable and null is distinct from 0.
            get
            {
                return _OPER_MEMBERS_COUNT;
            }
            set
            {
                // The hook is the only place in this class where a value could be checked before
                // it is stored.
                OnOPER_MEMBERS_COUNTChanging(value);
                ReportPropertyChanging("OPER_MEMBERS_COUNT");
                // No bounds are enforced in this setter; whatever the store or caller supplies is
                // kept.
                _OPER_MEMBERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_MEMBERS_COUNT");
                OnOPER_MEMBERS_COUNTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_MEMBERS_COUNT;
        partial void OnOPER_MEMBERS_COUNTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_MEMBERS_COUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_CODE
        {
            // Kept as a nullable decimal, not a string, so leading zeros in any source text do not
            // survive in this property.
            get
            {
                return _OPER_CURRENCY_CODE;
            }
            set
            {
                OnOPER_CURRENCY_CODEChanging(value);
                ReportPropertyChanging("OPER_CURRENCY_CODE");
                // Null is allowed through the nullable overload, leaving the column empty on save.
                _OPER_CURRENCY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_CODE");
                OnOPER_CURRENCY_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_CODE;
        partial void OnOPER_CURRENCY_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_CURRENCY_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_CURRENCY_AMOUNT
        {
            // Returns the stored amount exactly; decimal keeps the scale it was given, for example
            // 10.50 stays 10.50.
            get
            {
                return _OPER_CURRENCY_AMOUNT;
            }
            set
            {
                OnOPER_CURRENCY_AMOUNTChanging(value);
                ReportPropertyChanging("OPER_CURRENCY_AMOUNT");
                // No rounding or scale adjustment happens here; precision limits apply only when
                // the database receives the value.
                _OPER_CURRENCY_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_AMOUNT");
                OnOPER_CURRENCY_AMOUNTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_CURRENCY_AMOUNT;
        partial void OnOPER_CURRENCY_AMOUNTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_CURRENCY_AMOUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_TENGE_AMOUNT
        {
            // Independent of OPER_CURRENCY_AMOUNT and OPER_CURRENCY_CODE; nothing in this class
            // derives one from the others.
            get
            {
                return _OPER_TENGE_AMOUNT;
            }
            set
            {
                OnOPER_TENGE_AMOUNTChanging(value);
                ReportPropertyChanging("OPER_TENGE_AMOUNT");
                // The setter does no conversion between the amounts; each one is stored exactly as
                // assigned.
                _OPER_TENGE_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TENGE_AMOUNT");
                OnOPER_TENGE_AMOUNTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_TENGE_AMOUNT;
        partial void OnOPER_TENGE_AMOUNTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_TENGE_AMOUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_REASON
        {
            // Free-text column; the getter returns whatever string was last assigned or loaded, or
            // null.
            get
            {
                return _OPER_REASON;
            }
            set
            {
                OnOPER_REASONChanging(value);
                ReportPropertyChanging("OPER_REASON");
                // Null is stored as null; an empty string is kept as an empty string, so the two
                // stay distinct.
                _OPER_REASON = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_REASON");
                OnOPER_REASONChanged();
            }
        }
        private global::System.String _OPER_REASON;
        partial void OnOPER_REASONChanging(global::System.String value);
        partial void OnOPER_REASONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OPER_DOC_DATE
        {
            // Nullable date; null means no value, distinct from DateTime.MinValue.
            get
            {
                return _OPER_DOC_DATE;
            }
            set
            {
                OnOPER_DOC_DATEChanging(value);
                ReportPropertyChanging("OPER_DOC_DATE");
                // The nullable DateTime overload accepts null, and the class does not alter the
                // Kind or time part of the value.
                _OPER_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_DOC_DATE");
                OnOPER_DOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _OPER_DOC_DATE;
        partial void OnOPER_DOC_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnOPER_DOC_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOC_NUMBER
        {
            // The string is returned exactly as stored, with no trimming or normalization.
            get
            {
                return _OPER_DOC_NUMBER;
            }
            set
            {
                OnOPER_DOC_NUMBERChanging(value);
                ReportPropertyChanging("OPER_DOC_NUMBER");
                // The nullable flag lets null through; length limits are not checked in this
                // class.
                _OPER_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NUMBER");
                OnOPER_DOC_NUMBERChanged();
            }
        }
        private global::System.String _OPER_DOC_NUMBER;
        partial void OnOPER_DOC_NUMBERChanging(global::System.String value);
        partial void OnOPER_DOC_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_SUSP_FIRST
        {
            // The FIRST, SECOND and THIRD properties are separate columns; nothing here links or
            // validates them together.
            get
            {
                return _OPER_SUSP_FIRST;
            }
            set
            {
                OnOPER_SUSP_FIRSTChanging(value);
                ReportPropertyChanging("OPER_SUSP_FIRST");
                // Accepts null, so any of the three may be set on its own.
                _OPER_SUSP_FIRST = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_FIRST");
                OnOPER_SUSP_FIRSTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_SUSP_FIRST;
        partial void OnOPER_SUSP_FIRSTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_SUSP_FIRSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_SUSP_SECOND
        {
            // Like its siblings, it reads the backing field directly.
            get
            {
                return _OPER_SUSP_SECOND;
            }
            set
            {
                OnOPER_SUSP_SECONDChanging(value);
                ReportPropertyChanging("OPER_SUSP_SECOND");
                // Each assignment is reported on its own, so setting several of these columns
                // produces one notification pair per column.
                _OPER_SUSP_SECOND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_SECOND");
                OnOPER_SUSP_SECONDChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_SUSP_SECOND;
        partial void OnOPER_SUSP_SECONDChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_SUSP_SECONDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_SUSP_THIRD
        {
            // Null until assigned; the factory never sets it.
            get
            {
                return _OPER_SUSP_THIRD;
            }
            set
            {
                OnOPER_SUSP_THIRDChanging(value);
                ReportPropertyChanging("OPER_SUSP_THIRD");
                // Stored unchanged through the nullable overload.
                _OPER_SUSP_THIRD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_THIRD");
                OnOPER_SUSP_THIRDChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_SUSP_THIRD;
        partial void OnOPER_SUSP_THIRDChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_SUSP_THIRDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DIFFICULTIES
        {
            // Free-text column returned as stored, or null when empty.
            get
            {
                return _OPER_DIFFICULTIES;
            }
            set
            {
                OnOPER_DIFFICULTIESChanging(value);
                ReportPropertyChanging("OPER_DIFFICULTIES");
                // The nullable flag keeps null values from being rejected on assignment.
                _OPER_DIFFICULTIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DIFFICULTIES");
                OnOPER_DIFFICULTIESChanged();
            }
        }
        private global::System.String _OPER_DIFFICULTIES;
        partial void OnOPER_DIFFICULTIESChanging(global::System.String value);
        partial void OnOPER_DIFFICULTIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_DOPINFO
        {
            // Returns the stored text or null; there is no default text.
            get
            {
                return _OPER_DOPINFO;
            }
            set
            {
                OnOPER_DOPINFOChanging(value);
                ReportPropertyChanging("OPER_DOPINFO");
                // Stored as given, with null permitted because of the true argument.
                _OPER_DOPINFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOPINFO");
                OnOPER_DOPINFOChanged();
            }
        }
        private global::System.String _OPER_DOPINFO;
        partial void OnOPER_DOPINFOChanging(global::System.String value);
        partial void OnOPER_DOPINFOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_ISNOTIDTYPED
        {
            // Although read as a number, the class does not restrict it to any particular set of
            // values such as 0 and 1.
            get
            {
                return _OPER_ISNOTIDTYPED;
            }
            set
            {
                OnOPER_ISNOTIDTYPEDChanging(value);
                ReportPropertyChanging("OPER_ISNOTIDTYPED");
                // Any decimal or null is accepted; no check on allowed values happens here.
                _OPER_ISNOTIDTYPED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_ISNOTIDTYPED");
                OnOPER_ISNOTIDTYPEDChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_ISNOTIDTYPED;
        partial void OnOPER_ISNOTIDTYPEDChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_ISNOTIDTYPEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OPER_TRANS_DATE
        {
            // Separate from OPER_DOC_DATE; the two dates are not compared or synchronized anywhere
            // in this class.
            get
            {
                return _OPER_TRANS_DATE;
            }
            set
            {
                OnOPER_TRANS_DATEChanging(value);
                ReportPropertyChanging("OPER_TRANS_DATE");
                // Null is allowed, and the date is kept with whatever time part it was given.
                _OPER_TRANS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TRANS_DATE");
                OnOPER_TRANS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _OPER_TRANS_DATE;
        partial void OnOPER_TRANS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnOPER_TRANS_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_MERCH_TYPES
        {
            // Stored as a single nullable decimal; the class does not interpret its value in any
            // way.
            get
            {
                return _OPER_MERCH_TYPES;
            }
            set
            {
                OnOPER_MERCH_TYPESChanging(value);
                ReportPropertyChanging("OPER_MERCH_TYPES");
                // The full notification chain runs on every assignment, so listeners see repeated
                // writes too.
                _OPER_MERCH_TYPES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_MERCH_TYPES");
                OnOPER_MERCH_TYPESChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_MERCH_TYPES;
        partial void OnOPER_MERCH_TYPESChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_MERCH_TYPESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPER_MERCH_REGINFO
        {
            // Free-text column returned exactly as stored.
            get
            {
                return _OPER_MERCH_REGINFO;
            }
            set
            {
                OnOPER_MERCH_REGINFOChanging(value);
                ReportPropertyChanging("OPER_MERCH_REGINFO");
                // Null passes through because the column is declared nullable.
                _OPER_MERCH_REGINFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_MERCH_REGINFO");
                OnOPER_MERCH_REGINFOChanged();
            }
        }
        private global::System.String _OPER_MERCH_REGINFO;
        partial void OnOPER_MERCH_REGINFOChanging(global::System.String value);
        partial void OnOPER_MERCH_REGINFOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OPER_REFERS_COUNT
        {
            // A nullable decimal, so null (unknown) and 0 remain separate states.
            get
            {
                return _OPER_REFERS_COUNT;
            }
            set
            {
                OnOPER_REFERS_COUNTChanging(value);
                ReportPropertyChanging("OPER_REFERS_COUNT");
                // Stored without bounds checks; the last setter in the class, following the same
                // chain as the rest.
                _OPER_REFERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_REFERS_COUNT");
                OnOPER_REFERS_COUNTChanged();
            }
        }
        private Nullable<global::System.Decimal> _OPER_REFERS_COUNT;
        partial void OnOPER_REFERS_COUNTChanging(Nullable<global::System.Decimal> value);
        partial void OnOPER_REFERS_COUNTChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_OFK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            // Reads the parent through the RelationshipManager; there is no backing field for it
            // in this class.
            get
            {
                // The association name and role strings must match the model exactly, or the
                // lookup fails at run time. Value is null when no related MESS_OFM is currently
                // held by the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM").Value;
            }
            // Setting Value links this entity to the given parent; assigning null removes the link
            // from the reference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            // Exposes the EntityReference itself, so callers can use its loading and key members
            // instead of only the related object.
            get
            {
                // Returns the same reference object the MESS_OFM property reads through, so
                // changes via either one are visible to both.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM");
            }
            // This setter exists mainly so a data-contract serializer can restore the reference
            // during deserialization.
            set
            {
                // A null assignment is ignored, leaving the current reference untouched; only a
                // non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM", value);
                }
            }
        }

        #endregion
    }
}
