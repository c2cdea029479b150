/*
 * Holds one record of the entity type MESS_VELVAZO as an Entity Framework EntityObject, so that an
 * ObjectContext can track and save it and the data contract serializers can send it. The record
 * has a decimal key, a version and document id that may not be null, and optional fields: parent
 * id, receive and send dates, sender and receiver, status, stage, two error codes and a form
 * string. Each setter runs the same steps: a partial Changing hook, ReportPropertyChanging, a
 * nullability check through StructuralObject.SetValidValue, the field write,
 * ReportPropertyChanged, and then a partial Changed hook. The static factory fills in the three
 * members that can't be null.
 */
namespace DALDATIX.Core.SFMClientARM.DAL.EF
{
    #region Entities
    
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="MESS_VELVAZO")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MESS_VELVAZO : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MESS_VELVAZO object.
        /// </summary>
        /// <param name="mESS_VELVAZO_ID">Initial value of the MESS_VELVAZO_ID property.</param>
        /// <param name="mESS_VERSION">Initial value of the MESS_VERSION property.</param>
        /// <param name="mESS_DOCID">Initial value of the MESS_DOCID property.</param>
        public static MESS_VELVAZO CreateMESS_VELVAZO(global::System.Decimal mESS_VELVAZO_ID, global::System.String mESS_VERSION, global::System.String mESS_DOCID)
        {
            // A parameterless instance is built first and then filled through the public setters,
            // so each value passes the same null check and change reporting as a later assignment.
            // The new object is not attached to any context here.
            MESS_VELVAZO mESS_VELVAZO = new MESS_VELVAZO();
            mESS_VELVAZO.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
            // MESS_VERSION and MESS_DOCID are stored through SetValidValue(value, false), so a
            // null argument for either makes the factory throw a ConstraintException rather than
            // return a half-filled object.
            mESS_VELVAZO.MESS_VERSION = mESS_VERSION;
            mESS_VELVAZO.MESS_DOCID = mESS_DOCID;
            return mESS_VELVAZO;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MESS_VELVAZO_ID
        {
            // Returns the stored key with no extra work, so reading it never raises change events.
            get
            {
                return _MESS_VELVAZO_ID;
            }
            set
            {
                // Only the key setter compares values first. Assigning 5 when the key is already 5
                // skips both hooks and both reports, so the change tracker sees no edit to the
                // key. Every other setter in this class reports even when the value stays the
                // same.
                if (_MESS_VELVAZO_ID != value)
                {
                    // The Changing hook runs before anything is reported, so a hook in another
                    // part of this partial class can throw to reject the value while the entity is
                    // still untouched. If no part implements the hook, the call does nothing.
                    OnMESS_VELVAZO_IDChanging(value);
                    // Reporting before the write lets the change tracker record the old value. The
                    // string must exactly match the property name, or the report is rejected.
                    ReportPropertyChanging("MESS_VELVAZO_ID");
                    // For a decimal, SetValidValue just hands the value back. The call keeps this
                    // setter in step with the string setters, where it also does the null check.
                    _MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
                    // Reported after the field holds the new value, so listeners that read the
                    // property see the update.
                    ReportPropertyChanged("MESS_VELVAZO_ID");
                    OnMESS_VELVAZO_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key. It is zero until the factory or a setter assigns it.
        /// </summary>
        private global::System.Decimal _MESS_VELVAZO_ID;
        /// <summary>
        /// Receives the new value. The old value can still be read through the property at this
        /// point.
        /// </summary>
        partial void OnMESS_VELVAZO_IDChanging(global::System.Decimal value);
        partial void OnMESS_VELVAZO_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                // Unlike the key, this setter does not compare values. Assigning null when it is
                // already null still runs both hooks and both reports.
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                // Null is accepted, because the attribute marks this member as nullable and a
                // Nullable value needs no check.
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_TYPE;
        partial void OnMESS_TYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_TYPEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MESS_VERSION
        {
            get
            {
                return _MESS_VERSION;
            }
            set
            {
                OnMESS_VERSIONChanging(value);
                ReportPropertyChanging("MESS_VERSION");
                // The false argument makes SetValidValue throw a ConstraintException on null, so a
                // null assigned here fails before the field or the Changed report is touched. The
                // ReportPropertyChanging call above has already run by then.
                _MESS_VERSION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_VERSION");
                OnMESS_VERSIONChanged();
            }
        }
        /// <summary>
        /// Stays null on an instance made with new until it is set. Only assignments through the
        /// setter are checked, so an entity built without the factory can hold null here.
        /// </summary>
        private global::System.String _MESS_VERSION;
        partial void OnMESS_VERSIONChanging(global::System.String value);
        partial void OnMESS_VERSIONChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MESS_DOCID
        {
            get
            {
                return _MESS_DOCID;
            }
            set
            {
                OnMESS_DOCIDChanging(value);
                ReportPropertyChanging("MESS_DOCID");
                // Same non-null rule as MESS_VERSION. An empty string passes, because only null is
                // rejected.
                _MESS_DOCID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_DOCID");
                OnMESS_DOCIDChanged();
            }
        }
        private global::System.String _MESS_DOCID;
        partial void OnMESS_DOCIDChanging(global::System.String value);
        partial void OnMESS_DOCIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> MESS_PARENTID
        {
            get
            {
                return _MESS_PARENTID;
            }
            set
            {
                OnMESS_PARENTIDChanging(value);
                ReportPropertyChanging("MESS_PARENTID");
                // A plain optional decimal. This class does not check whether it matches the key
                // of another record.
                _MESS_PARENTID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_PARENTID");
                OnMESS_PARENTIDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MESS_PARENTID;
        partial void OnMESS_PARENTIDChanging(Nullable<global::System.Decimal> value);
        partial void OnMESS_PARENTIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RECEIVE_DATE
        {
            get
            {
                return _RECEIVE_DATE;
            }
            set
            {
                OnRECEIVE_DATEChanging(value);
                ReportPropertyChanging("RECEIVE_DATE");
                // The value is stored as given, including its Kind, and no conversion between time
                // zones is done here.
                _RECEIVE_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECEIVE_DATE");
                OnRECEIVE_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _RECEIVE_DATE;
        partial void OnRECEIVE_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnRECEIVE_DATEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SEND_DATE
        {
            get
            {
                return _SEND_DATE;
            }
            set
            {
                OnSEND_DATEChanging(value);
                ReportPropertyChanging("SEND_DATE");
                // Set independently of RECEIVE_DATE. No order between the two dates is enforced in
                // this class.
                _SEND_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEND_DATE");
                OnSEND_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _SEND_DATE;
        partial void OnSEND_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OnSEND_DATEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SENDER
        {
            get
            {
                return _SENDER;
            }
            set
            {
                OnSENDERChanging(value);
                ReportPropertyChanging("SENDER");
                // The true argument allows null, so clearing the sender works and reports a change
                // like any other value.
                _SENDER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENDER");
                OnSENDERChanged();
            }
        }
        private global::System.String _SENDER;
        partial void OnSENDERChanging(global::System.String value);
        partial void OnSENDERChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RECEIVER
        {
            get
            {
                return _RECEIVER;
            }
            set
            {
                OnRECEIVERChanging(value);
                ReportPropertyChanging("RECEIVER");
                // Same as SENDER: null is allowed, and assigning an unchanged string still reports
                // a change.
                _RECEIVER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RECEIVER");
                OnRECEIVERChanged();
            }
        }
        private global::System.String _RECEIVER;
        partial void OnRECEIVERChanging(global::System.String value);
        partial void OnRECEIVERChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                OnSTATUSChanging(value);
                ReportPropertyChanging("STATUS");
                // The decimal is stored as is. This class puts no range or set of allowed values
                // on it.
                _STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATUS");
                OnSTATUSChanged();
            }
        }
        private Nullable<global::System.Decimal> _STATUS;
        partial void OnSTATUSChanging(Nullable<global::System.Decimal> value);
        partial void OnSTATUSChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> STAGE
        {
            get
            {
                return _STAGE;
            }
            set
            {
                OnSTAGEChanging(value);
                ReportPropertyChanging("STAGE");
                // Like STATUS, no range check is made here. Any rule that ties stage to status
                // would have to live in the partial hooks or elsewhere.
                _STAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STAGE");
                OnSTAGEChanged();
            }
        }
        private Nullable<global::System.Decimal> _STAGE;
        partial void OnSTAGEChanging(Nullable<global::System.Decimal> value);
        partial void OnSTAGEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> EXT_ERR_CODE
        {
            get
            {
                return _EXT_ERR_CODE;
            }
            set
            {
                OnEXT_ERR_CODEChanging(value);
                ReportPropertyChanging("EXT_ERR_CODE");
                // Nullable and unchecked. Null and zero are kept as two distinct stored values.
                _EXT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXT_ERR_CODE");
                OnEXT_ERR_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _EXT_ERR_CODE;
        partial void OnEXT_ERR_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnEXT_ERR_CODEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> INT_ERR_CODE
        {
            get
            {
                return _INT_ERR_CODE;
            }
            set
            {
                OnINT_ERR_CODEChanging(value);
                ReportPropertyChanging("INT_ERR_CODE");
                // Kept separate from EXT_ERR_CODE, and neither setter changes the other field.
                _INT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INT_ERR_CODE");
                OnINT_ERR_CODEChanged();
            }
        }
        private Nullable<global::System.Decimal> _INT_ERR_CODE;
        partial void OnINT_ERR_CODEChanging(Nullable<global::System.Decimal> value);
        partial void OnINT_ERR_CODEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESS_FORM_GUID
        {
            get
            {
                return _MESS_FORM_GUID;
            }
            set
            {
                OnMESS_FORM_GUIDChanging(value);
                ReportPropertyChanging("MESS_FORM_GUID");
                // Kept as a plain string with null allowed. SetValidValue doesn't check whether
                // its text has the form of a GUID.
                _MESS_FORM_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_FORM_GUID");
                OnMESS_FORM_GUIDChanged();
            }
        }
        /// <summary>
        /// Backing field. It is serialized through the DataMember on the property, not on its own.
        /// </summary>
        private global::System.String _MESS_FORM_GUID;
        partial void OnMESS_FORM_GUIDChanging(global::System.String value);
        partial void OnMESS_FORM_GUIDChanged();

        #endregion

    
    }

    #endregion

    
}
