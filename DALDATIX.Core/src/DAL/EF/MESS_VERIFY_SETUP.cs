/*
 * Maps one row of the Model5 entity set MESS_VERIFY_SETUP to an Entity Framework EntityObject
 * keyed by VERIFYID, with VERIFYTYPE as the only other required column. Every other column is
 * nullable. The setters share one sequence: a partial Changing hook, ReportPropertyChanging so the
 * tracker records the old value, StructuralObject.SetValidValue for nullability, the field write,
 * ReportPropertyChanged, and a partial Changed hook. SLKContext offers these rows through its
 * MESS_VERIFY_SETUP ObjectSet and AddToMESS_VERIFY_SETUP. No navigation properties are declared,
 * so every column, including MESSID, PARAMID, CONDITION_ID and VERIFYXPATHID, is a plain value
 * with no relationship check in this class.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    [EdmEntityTypeAttribute(NamespaceName="Model5", Name="MESS_VERIFY_SETUP")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_VERIFY_SETUP : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new MESS_VERIFY_SETUP object.
        /// </summary>
        /// <param name="vERIFYID">Initial value of the VERIFYID property.</param>
        /// <param name="vERIFYTYPE">Initial value of the VERIFYTYPE property.</param>
        public static MESS_VERIFY_SETUP CreateMESS_VERIFY_SETUP(global::System.Decimal vERIFYID, global::System.Decimal vERIFYTYPE)
        {
            // The factory sets only VERIFYID and VERIFYTYPE, the two non-nullable columns, and
            // every other property stays null until assigned. Both parameters are decimals, so
            // SetValidValue cannot throw here. A vERIFYID of 0 produces no key change
            // notification, because the guard sees the default 0 already in place.
            MESS_VERIFY_SETUP mESS_VERIFY_SETUP = new MESS_VERIFY_SETUP();
            mESS_VERIFY_SETUP.VERIFYID = vERIFYID;
            mESS_VERIFY_SETUP.VERIFYTYPE = vERIFYTYPE;
            return mESS_VERIFY_SETUP;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Nullable decimal; null means no value is stored, which is distinct from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESSAGETYPE
        {
            get
            {
                return _MESSAGETYPE;
            }
            set
            {
                // The hook runs before tracking, so an implementation can reject the value by
                // throwing while the entity is still unchanged.
                OnMESSAGETYPEChanging(value);
                // Must precede the field write, because the tracker captures the original value
                // here. Swapping the order would record the new value as the original, and the
                // column would not be seen as modified.
                ReportPropertyChanging("MESSAGETYPE");
                _MESSAGETYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSAGETYPE");
                OnMESSAGETYPEChanged();
            }
        }
        /// <summary>
        /// Backing field; assigning it directly skips tracking, so the entity would not be marked
        /// modified.
        /// </summary>
        private Nullable<global::System.Decimal> _MESSAGETYPE;
        /// <summary>
        /// If these partial methods have no implementation, the compiler removes them and their
        /// calls.
        /// </summary>
        partial void OnMESSAGETYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESSAGETYPEChanged();
    
        /// <summary>
        /// Held as a string, so the text is stored exactly as assigned, with no numeric parsing or
        /// comparison in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESSAGEVERSION
        {
            get
            {
                return _MESSAGEVERSION;
            }
            set
            {
                OnMESSAGEVERSIONChanging(value);
                ReportPropertyChanging("MESSAGEVERSION");
                // true allows null, so clearing the version never throws.
                _MESSAGEVERSION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESSAGEVERSION");
                OnMESSAGEVERSIONChanged();
            }
        }
        private global::System.String _MESSAGEVERSION;
        partial void OnMESSAGEVERSIONChanging(global::System.String value);
        partial void OnMESSAGEVERSIONChanged();
    
        /// <summary>
        /// Entity key; the context tracks the row by this value, and two objects with the same
        /// VERIFYID cannot be attached to one context at once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal VERIFYID
        {
            get
            {
                return _VERIFYID;
            }
            set
            {
                // Reassigning an equal key is a no-op with no notification. Decimal equality
                // ignores scale, so assigning 7.0m over 7m is skipped and keeps the old scale.
                if (_VERIFYID != value)
                {
                    OnVERIFYIDChanging(value);
                    // For a tracked entity that is not in the Added state, changing the key throws
                    // InvalidOperationException at this call, before the field is written.
                    ReportPropertyChanging("VERIFYID");
                    _VERIFYID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VERIFYID");
                    OnVERIFYIDChanged();
                }
            }
        }
        private global::System.Decimal _VERIFYID;
        partial void OnVERIFYIDChanging(global::System.Decimal value);
        partial void OnVERIFYIDChanged();
    
        /// <summary>
        /// Required but not part of the key; as a non-nullable decimal it holds 0 on a new object
        /// until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal VERIFYTYPE
        {
            get
            {
                return _VERIFYTYPE;
            }
            set
            {
                OnVERIFYTYPEChanging(value);
                ReportPropertyChanging("VERIFYTYPE");
                // Value types pass through SetValidValue unchanged; the call keeps this setter on
                // the same path as the others.
                _VERIFYTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERIFYTYPE");
                OnVERIFYTYPEChanged();
            }
        }
        private global::System.Decimal _VERIFYTYPE;
        partial void OnVERIFYTYPEChanging(global::System.Decimal value);
        partial void OnVERIFYTYPEChanged();
    
        /// <summary>
        /// Optional string column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VERIFYSTRING
        {
            get
            {
                return _VERIFYSTRING;
            }
            set
            {
                OnVERIFYSTRINGChanging(value);
                ReportPropertyChanging("VERIFYSTRING");
                // true means null is accepted for VERIFYSTRING.
                _VERIFYSTRING = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VERIFYSTRING");
                OnVERIFYSTRINGChanged();
            }
        }
        private global::System.String _VERIFYSTRING;
        partial void OnVERIFYSTRINGChanging(global::System.String value);
        partial void OnVERIFYSTRINGChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VERIFYDESCRIPTION
        {
            get
            {
                return _VERIFYDESCRIPTION;
            }
            set
            {
                OnVERIFYDESCRIPTIONChanging(value);
                ReportPropertyChanging("VERIFYDESCRIPTION");
                _VERIFYDESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VERIFYDESCRIPTION");
                OnVERIFYDESCRIPTIONChanged();
            }
        }
        private global::System.String _VERIFYDESCRIPTION;
        partial void OnVERIFYDESCRIPTIONChanging(global::System.String value);
        partial void OnVERIFYDESCRIPTIONChanged();
    
        /// <summary>
        /// A nullable decimal rather than a bool, so any number or null can be stored; this class
        /// does not restrict it to particular values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ISENABLE
        {
            get
            {
                return _ISENABLE;
            }
            set
            {
                OnISENABLEChanging(value);
                ReportPropertyChanging("ISENABLE");
                _ISENABLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISENABLE");
                OnISENABLEChanged();
            }
        }
        private Nullable<global::System.Decimal> _ISENABLE;
        partial void OnISENABLEChanging(Nullable<global::System.Decimal> value);
        partial void OnISENABLEChanged();
    
        /// <summary>
        /// Set independently of CONDITION_VALUE; nothing here requires the two to be filled
        /// together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CONDITION_ID
        {
            get
            {
                return _CONDITION_ID;
            }
            set
            {
                OnCONDITION_IDChanging(value);
                ReportPropertyChanging("CONDITION_ID");
                _CONDITION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CONDITION_ID");
                OnCONDITION_IDChanged();
            }
        }
        private Nullable<global::System.Decimal> _CONDITION_ID;
        partial void OnCONDITION_IDChanging(Nullable<global::System.Decimal> value);
        partial void OnCONDITION_IDChanged();
    
        /// <summary>
        /// Nullable string, so null and an empty string are different stored states.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CONDITION_VALUE
        {
            get
            {
                return _CONDITION_VALUE;
            }
            set
            {
                OnCONDITION_VALUEChanging(value);
                ReportPropertyChanging("CONDITION_VALUE");
                _CONDITION_VALUE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CONDITION_VALUE");
                OnCONDITION_VALUEChanged();
            }
        }
        private global::System.String _CONDITION_VALUE;
        partial void OnCONDITION_VALUEChanging(global::System.String value);
        partial void OnCONDITION_VALUEChanged();
    
        /// <summary>
        /// Plain nullable decimal with no relationship mapping, so any value is stored as given,
        /// including one that matches no row elsewhere.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESSID
        {
            get
            {
                return _MESSID;
            }
            set
            {
                OnMESSIDChanging(value);
                ReportPropertyChanging("MESSID");
                _MESSID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSID");
                OnMESSIDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESSID;
        partial void OnMESSIDChanging(Nullable<global::System.Decimal> value);
        partial void OnMESSIDChanged();
    
        /// <summary>
        /// As with MESSID, the value is stored as given, with no lookup or constraint in this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> PARAMID
        {
            get
            {
                return _PARAMID;
            }
            set
            {
                OnPARAMIDChanging(value);
                ReportPropertyChanging("PARAMID");
                _PARAMID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PARAMID");
                OnPARAMIDChanged();
            }
        }
        private Nullable<global::System.Decimal> _PARAMID;
        partial void OnPARAMIDChanging(Nullable<global::System.Decimal> value);
        partial void OnPARAMIDChanged();
    
        /// <summary>
        /// Set independently of VERIFYXPATHTYPE; nothing here ties the two together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> VERIFYXPATHID
        {
            get
            {
                return _VERIFYXPATHID;
            }
            set
            {
                OnVERIFYXPATHIDChanging(value);
                ReportPropertyChanging("VERIFYXPATHID");
                _VERIFYXPATHID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERIFYXPATHID");
                OnVERIFYXPATHIDChanged();
            }
        }
        private Nullable<global::System.Decimal> _VERIFYXPATHID;
        partial void OnVERIFYXPATHIDChanging(Nullable<global::System.Decimal> value);
        partial void OnVERIFYXPATHIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> VERIFYXPATHTYPE
        {
            get
            {
                return _VERIFYXPATHTYPE;
            }
            set
            {
                OnVERIFYXPATHTYPEChanging(value);
                ReportPropertyChanging("VERIFYXPATHTYPE");
                _VERIFYXPATHTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VERIFYXPATHTYPE");
                OnVERIFYXPATHTYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _VERIFYXPATHTYPE;
        partial void OnVERIFYXPATHTYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnVERIFYXPATHTYPEChanged();
    
        /// <summary>
        /// VALUESTART and VALUEEND are separate nullable strings that this class never compares. A
        /// start above the end, or only one of the pair set, is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VALUESTART
        {
            get
            {
                return _VALUESTART;
            }
            set
            {
                OnVALUESTARTChanging(value);
                ReportPropertyChanging("VALUESTART");
                // true lets VALUESTART be cleared with null.
                _VALUESTART = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VALUESTART");
                OnVALUESTARTChanged();
            }
        }
        private global::System.String _VALUESTART;
        partial void OnVALUESTARTChanging(global::System.String value);
        partial void OnVALUESTARTChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VALUEEND
        {
            get
            {
                return _VALUEEND;
            }
            set
            {
                OnVALUEENDChanging(value);
                ReportPropertyChanging("VALUEEND");
                // true lets VALUEEND be cleared with null independently of VALUESTART.
                _VALUEEND = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VALUEEND");
                OnVALUEENDChanged();
            }
        }
        private global::System.String _VALUEEND;
        partial void OnVALUEENDChanging(global::System.String value);
        partial void OnVALUEENDChanged();
    
        /// <summary>
        /// Nullable decimal; null and 0 are distinct stored states.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> BASE_REALISATON
        {
            get
            {
                return _BASE_REALISATON;
            }
            set
            {
                OnBASE_REALISATONChanging(value);
                // The string passed to ReportPropertyChanging and ReportPropertyChanged must equal
                // the mapped property name exactly. Renaming the property without updating these
                // strings would make the tracker reject the call with an ArgumentException.
                ReportPropertyChanging("BASE_REALISATON");
                _BASE_REALISATON = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BASE_REALISATON");
                OnBASE_REALISATONChanged();
            }
        }
        private Nullable<global::System.Decimal> _BASE_REALISATON;
        partial void OnBASE_REALISATONChanging(Nullable<global::System.Decimal> value);
        partial void OnBASE_REALISATONChanged();

        #endregion
    }
}
