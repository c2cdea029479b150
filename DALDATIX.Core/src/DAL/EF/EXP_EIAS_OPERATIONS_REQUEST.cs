/*
 * Defines an Entity Framework EntityObject for the EXP_EIAS_OPERATIONS_REQUEST entity type in the
 * Model1 model, marked for binary and reference-preserving data-contract serialization. A static
 * factory fills every non-nullable property and leaves the nullable DATE_IMPORTED, EXP_COMMENTS
 * and CLIENT_MIDDLENAME at null. Each setter runs the same order: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, then a partial
 * Changed hook, so the context's change tracking sees each assignment. REQUEST_ID is the entity
 * key and is the only setter that does nothing when the value is unchanged.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Model1", Name="EXP_EIAS_OPERATIONS_REQUEST")]
    public partial class EXP_EIAS_OPERATIONS_REQUEST : EntityObject
    {
        /// <summary>
        /// Builds an entity from all eleven required values. It only creates the object and sets
        /// properties, without attaching it to any context. Each value goes through its property
        /// setter, so a null string argument makes SetValidValue throw partway through. The
        /// nullable properties stay null until they are set separately.
        /// </summary>
        public static EXP_EIAS_OPERATIONS_REQUEST CreateEXP_EIAS_OPERATIONS_REQUEST(global::System.String rEQUEST_ID, global::System.DateTime dATE_EXPORTED, global::System.String sFM_MAINCODE, global::System.String velvaZo_NAME, global::System.String cLIENT_ID, global::System.String dESCRIPTION, global::System.Decimal dAYS_COUNT, global::System.String uSER_NAME, global::System.Decimal eXP_STATUS, global::System.String cLIENT_FIRSTNAME, global::System.String cLIENT_LASTNAME)
        {
            EXP_EIAS_OPERATIONS_REQUEST eXP_EIAS_OPERATIONS_REQUEST = new EXP_EIAS_OPERATIONS_REQUEST();
            // The key field starts null, so any non-null key passes the setter's inequality check
            // and raises the full notification sequence.
            eXP_EIAS_OPERATIONS_REQUEST.REQUEST_ID = rEQUEST_ID;
            // DATE_EXPORTED is a non-nullable DateTime, and this factory performs no range check,
            // so default(DateTime) would be stored if passed.
            eXP_EIAS_OPERATIONS_REQUEST.DATE_EXPORTED = dATE_EXPORTED;
            eXP_EIAS_OPERATIONS_REQUEST.SFM_MAINCODE = sFM_MAINCODE;
            eXP_EIAS_OPERATIONS_REQUEST.VELVAZO_NAME = velvaZo_NAME;
            eXP_EIAS_OPERATIONS_REQUEST.CLIENT_ID = cLIENT_ID;
            eXP_EIAS_OPERATIONS_REQUEST.DESCRIPTION = dESCRIPTION;
            // DAYS_COUNT and EXP_STATUS are decimals copied straight through, so this factory
            // accepts zero, negative or fractional values.
            eXP_EIAS_OPERATIONS_REQUEST.DAYS_COUNT = dAYS_COUNT;
            eXP_EIAS_OPERATIONS_REQUEST.USER_NAME = uSER_NAME;
            eXP_EIAS_OPERATIONS_REQUEST.EXP_STATUS = eXP_STATUS;
            eXP_EIAS_OPERATIONS_REQUEST.CLIENT_FIRSTNAME = cLIENT_FIRSTNAME;
            eXP_EIAS_OPERATIONS_REQUEST.CLIENT_LASTNAME = cLIENT_LASTNAME;
            // The returned object is detached, and adding it to a context is left to the caller.
            return eXP_EIAS_OPERATIONS_REQUEST;
        }
        /// <summary>
        /// This is the entity key, the value the context uses to identify and track the object, and
        /// it may not be null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String REQUEST_ID
        {
            get
            {
                return this._REQUEST_ID;
            }
            set
            {
                // Only this setter skips identical values, so reassigning the same key fires no
                // hooks or notifications. Every other setter notifies even when the value is
                // unchanged.
                if (this._REQUEST_ID != value)
                {
                    this.OnREQUEST_IDChanging(value);
                    this.ReportPropertyChanging("REQUEST_ID");
                    // The false flag makes SetValidValue throw a ConstraintException for a null
                    // key, after ReportPropertyChanging has already run.
                    this._REQUEST_ID = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("REQUEST_ID");
                    this.OnREQUEST_IDChanged();
                }
            }
        }
        private global::System.String _REQUEST_ID;
        /// <summary>
        /// These are partial hooks around the key change, and if no other part of this partial
        /// class implements them, the calls do nothing. The Changing hook sees the incoming value
        /// before the field is written.
        /// </summary>
        partial void OnREQUEST_IDChanging(global::System.String value);
        partial void OnREQUEST_IDChanged();
    
        /// <summary>
        /// This is the required export timestamp. Unlike the key, assigning it always raises the
        /// full notification sequence, even with the same value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime DATE_EXPORTED
        {
            get
            {
                return this._DATE_EXPORTED;
            }
            set
            {
                this.OnDATE_EXPORTEDChanging(value);
                this.ReportPropertyChanging("DATE_EXPORTED");
                // The DateTime overload of SetValidValue takes no nullability flag because a value
                // type cannot hold null.
                this._DATE_EXPORTED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_EXPORTED");
                this.OnDATE_EXPORTEDChanged();
            }
        }
        private global::System.DateTime _DATE_EXPORTED;
        partial void OnDATE_EXPORTEDChanging(global::System.DateTime value);
        partial void OnDATE_EXPORTEDChanged();
    
        /// <summary>
        /// This is a nullable timestamp absent from the factory parameters, so a newly created
        /// entity holds null here until a caller assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DATE_IMPORTED
        {
            get
            {
                return this._DATE_IMPORTED;
            }
            set
            {
                this.OnDATE_IMPORTEDChanging(value);
                this.ReportPropertyChanging("DATE_IMPORTED");
                // The Nullable<DateTime> overload keeps null as a valid stored value.
                this._DATE_IMPORTED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_IMPORTED");
                this.OnDATE_IMPORTEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_IMPORTED;
        partial void OnDATE_IMPORTEDChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_IMPORTEDChanged();
    
        /// <summary>
        /// This required string's setter checks only for null, through the false flag, and not the
        /// length or content.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String SFM_MAINCODE
        {
            get
            {
                return this._SFM_MAINCODE;
            }
            set
            {
                this.OnSFM_MAINCODEChanging(value);
                this.ReportPropertyChanging("SFM_MAINCODE");
                this._SFM_MAINCODE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SFM_MAINCODE");
                this.OnSFM_MAINCODEChanged();
            }
        }
        private global::System.String _SFM_MAINCODE;
        partial void OnSFM_MAINCODEChanging(global::System.String value);
        partial void OnSFM_MAINCODEChanged();
    
        /// <summary>
        /// This is a required string kept under its mapped name, and like the other non-nullable
        /// strings, assigning null throws inside SetValidValue.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String VELVAZO_NAME
        {
            get
            {
                return this._VELVAZO_NAME;
            }
            set
            {
                this.OnVELVAZO_NAMEChanging(value);
                this.ReportPropertyChanging("VELVAZO_NAME");
                this._VELVAZO_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("VELVAZO_NAME");
                this.OnVELVAZO_NAMEChanged();
            }
        }
        private global::System.String _VELVAZO_NAME;
        partial void OnVELVAZO_NAMEChanging(global::System.String value);
        partial void OnVELVAZO_NAMEChanged();
    
        /// <summary>
        /// CLIENT_ID is a required string column, so no numeric parsing or conversion happens on
        /// assignment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CLIENT_ID
        {
            get
            {
                return this._CLIENT_ID;
            }
            set
            {
                this.OnCLIENT_IDChanging(value);
                this.ReportPropertyChanging("CLIENT_ID");
                this._CLIENT_ID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CLIENT_ID");
                this.OnCLIENT_IDChanged();
            }
        }
        private global::System.String _CLIENT_ID;
        partial void OnCLIENT_IDChanging(global::System.String value);
        partial void OnCLIENT_IDChanged();
    
        /// <summary>
        /// This is required text, and null is rejected by the setter's non-nullable check before
        /// the field changes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return this._DESCRIPTION;
            }
            set
            {
                this.OnDESCRIPTIONChanging(value);
                this.ReportPropertyChanging("DESCRIPTION");
                this._DESCRIPTION = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DESCRIPTION");
                this.OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
    
        /// <summary>
        /// This is a required decimal with no range check in the setter, so fractional or negative
        /// values are stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal DAYS_COUNT
        {
            get
            {
                return this._DAYS_COUNT;
            }
            set
            {
                this.OnDAYS_COUNTChanging(value);
                this.ReportPropertyChanging("DAYS_COUNT");
                // SetValidValue for a decimal returns the value unchanged, but the change
                // notifications still fire around it.
                this._DAYS_COUNT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DAYS_COUNT");
                this.OnDAYS_COUNTChanged();
            }
        }
        private global::System.Decimal _DAYS_COUNT;
        partial void OnDAYS_COUNTChanging(global::System.Decimal value);
        partial void OnDAYS_COUNTChanged();
    
        /// <summary>
        /// This is a required string, and a null assignment makes the setter throw after
        /// ReportPropertyChanging has been called.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String USER_NAME
        {
            get
            {
                return this._USER_NAME;
            }
            set
            {
                this.OnUSER_NAMEChanging(value);
                this.ReportPropertyChanging("USER_NAME");
                this._USER_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("USER_NAME");
                this.OnUSER_NAMEChanged();
            }
        }
        private global::System.String _USER_NAME;
        partial void OnUSER_NAMEChanging(global::System.String value);
        partial void OnUSER_NAMEChanged();
    
        /// <summary>
        /// This is a required decimal, and no set of allowed values is enforced here, so any
        /// decimal, zero included, is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal EXP_STATUS
        {
            get
            {
                return this._EXP_STATUS;
            }
            set
            {
                this.OnEXP_STATUSChanging(value);
                this.ReportPropertyChanging("EXP_STATUS");
                this._EXP_STATUS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EXP_STATUS");
                this.OnEXP_STATUSChanged();
            }
        }
        private global::System.Decimal _EXP_STATUS;
        partial void OnEXP_STATUSChanging(global::System.Decimal value);
        partial void OnEXP_STATUSChanged();
    
        /// <summary>
        /// This is optional text absent from the factory parameters, so it is null on newly created
        /// entities.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String EXP_COMMENTS
        {
            get
            {
                return this._EXP_COMMENTS;
            }
            set
            {
                this.OnEXP_COMMENTSChanging(value);
                this.ReportPropertyChanging("EXP_COMMENTS");
                // Passing true allows null, so clearing the comments by assigning null is valid
                // and still raises notifications.
                this._EXP_COMMENTS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("EXP_COMMENTS");
                this.OnEXP_COMMENTSChanged();
            }
        }
        private global::System.String _EXP_COMMENTS;
        partial void OnEXP_COMMENTSChanging(global::System.String value);
        partial void OnEXP_COMMENTSChanged();
    
        /// <summary>
        /// This is a required name part set by the factory together with CLIENT_LASTNAME.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CLIENT_FIRSTNAME
        {
            get
            {
                return this._CLIENT_FIRSTNAME;
            }
            set
            {
                this.OnCLIENT_FIRSTNAMEChanging(value);
                this.ReportPropertyChanging("CLIENT_FIRSTNAME");
                this._CLIENT_FIRSTNAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CLIENT_FIRSTNAME");
                this.OnCLIENT_FIRSTNAMEChanged();
            }
        }
        private global::System.String _CLIENT_FIRSTNAME;
        partial void OnCLIENT_FIRSTNAMEChanging(global::System.String value);
        partial void OnCLIENT_FIRSTNAMEChanged();
    
        /// <summary>
        /// As with CLIENT_FIRSTNAME, a null last name is rejected by the setter's false flag.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CLIENT_LASTNAME
        {
            get
            {
                return this._CLIENT_LASTNAME;
            }
            set
            {
                this.OnCLIENT_LASTNAMEChanging(value);
                this.ReportPropertyChanging("CLIENT_LASTNAME");
                this._CLIENT_LASTNAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CLIENT_LASTNAME");
                this.OnCLIENT_LASTNAMEChanged();
            }
        }
        private global::System.String _CLIENT_LASTNAME;
        partial void OnCLIENT_LASTNAMEChanging(global::System.String value);
        partial void OnCLIENT_LASTNAMEChanged();
    
        /// <summary>
        /// This is the only optional name part, and it is not among the factory parameters.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CLIENT_MIDDLENAME
        {
            get
            {
                return this._CLIENT_MIDDLENAME;
            }
            set
            {
                this.OnCLIENT_MIDDLENAMEChanging(value);
                this.ReportPropertyChanging("CLIENT_MIDDLENAME");
                // The true flag accepts null, matching the IsNullable=true setting on this
                // property's attribute.
                this._CLIENT_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CLIENT_MIDDLENAME");
                this.OnCLIENT_MIDDLENAMEChanged();
            }
        }
        /// <summary>
        /// The backing field starts null and changes only through the setter above, which keeps the
        /// context's change tracking in step.
        /// </summary>
        private global::System.String _CLIENT_MIDDLENAME;
        partial void OnCLIENT_MIDDLENAMEChanging(global::System.String value);
        partial void OnCLIENT_MIDDLENAMEChanged();
    }
}
