/*
 * Maps one MESS_OFM row of the FM1MessagesModel model onto an Entity Framework EntityObject, with
 * scalar columns keyed by MESS_OFM_ID and navigation properties to related message-part entities.
 * Every scalar setter runs the same sequence: a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook. That
 * sequence lets the owning object context and property-change listeners see each edit in order.
 * Navigation properties hold no fields of their own; they read and write through the entity's
 * RelationshipManager, keyed by association and role name strings. The type supports binary
 * serialization and data-contract serialization with IsReference=true, so shared references and
 * cycles among related entities survive a round trip. The entity-valued and collection-valued
 * navigation properties carry XmlIgnore and SoapIgnore.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.DAL.EF.FM1
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="MESS_OFM")]
    public partial class MESS_OFM : EntityObject
    {
        #region Factory Method
        
        ///<summary>
        /// Create a new MESS_OFM object.
        ///</summary>
        ///<param name="mESS_OFM_ID">Initial value of the MESS_OFM_ID property.</param>
        ///<param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
        ///<param name="mESS_DOCID">Initial value of the MESS_DOCID property.</param>
        ///<param name="sTATUS">Initial value of the STATUS property.</param>
        ///<param name="sTAGE">Initial value of the STAGE property.</param>
        public static MESS_OFM CreateMESS_OFM(decimal mESS_OFM_ID, decimal mESS_TYPE, string mESS_DOCID, decimal sTATUS, decimal sTAGE)
        {
            // Takes exactly the five columns the model marks non-nullable: MESS_OFM_ID, MESS_TYPE,
            // MESS_DOCID, STATUS and STAGE. Every nullable column starts at null and can be set
            // afterwards through its property.
            MESS_OFM mESS_OFM = new MESS_OFM();
            // Assignments go through the public setters rather than the fields, so each one runs
            // its hooks and change reports. Because _MESS_OFM_ID starts at 0, passing an id of 0
            // fails the key setter's inequality check, so no hooks or reports fire for the key;
            // passing 42 fires them once.
            mESS_OFM.MESS_OFM_ID = mESS_OFM_ID;
            mESS_OFM.MESS_TYPE = mESS_TYPE;
            // MESS_DOCID is non-nullable, so a null here makes SetValidValue in its setter throw,
            // and the method returns nothing.
            mESS_OFM.MESS_DOCID = mESS_DOCID;
            mESS_OFM.STATUS = sTATUS;
            mESS_OFM.STAGE = sTAGE;
            // The new entity is detached: nothing is added to an object context or saved until a
            // caller attaches or adds it.
            return mESS_OFM;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_OFM_ID
        {
            get
            {
                return _MESS_OFM_ID;
            }
            // Only the key setter is guarded by an equality check. Reassigning the current id, as
            // materialization or deserialization may do, skips the hooks and change reports
            // entirely.
            set
            {
                // A different value proceeds into ReportPropertyChanging. The object context uses
                // that call to refuse key edits on an entity it already tracks, so a new id is
                // normally set only before the entity is attached.
                if (_MESS_OFM_ID != value)
                {
                    // The Changing hook runs first and receives the incoming value while
                    // _MESS_OFM_ID still holds the old one. A hook that throws stops the
                    // assignment before any notification.
                    OnMESS_OFM_IDChanging(value);
                    ReportPropertyChanging("MESS_OFM_ID");
                    // For a non-nullable decimal there is nothing to reject, so the value is
                    // stored as given.
                    _MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    // Reported only after the field is written, so listeners that read MESS_OFM_ID
                    // in response see the new id.
                    ReportPropertyChanged("MESS_OFM_ID");
                    OnMESS_OFM_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it defaults to 0 until the factory, a setter or
        /// materialization assigns it.
        /// </summary>
        private decimal _MESS_OFM_ID;
        /// <summary>
        /// Partial hook declarations. If no other part of this partial class implements them, the
        /// calls in the setter do nothing. Changing gets the new value and can validate it by
        /// throwing; Changed takes no argument and must read the property.
        /// </summary>
        partial void OnMESS_OFM_IDChanging(decimal value);
        partial void OnMESS_OFM_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_TYPE
        {
            get
            {
                return _MESS_TYPE;
            }
            set
            {
                // Unlike the key, this setter has no equality check, so assigning the current
                // value still runs both hooks and both change reports.
                OnMESS_TYPEChanging(value);
                ReportPropertyChanging("MESS_TYPE");
                // Plain decimal: SetValidValue has no null case to check here, so any value passes
                // through unchanged.
                _MESS_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TYPE");
                OnMESS_TYPEChanged();
            }
        }
        /// <summary>
        /// Starts at 0 on a new object; the factory is the place that sets it for fresh entities.
        /// </summary>
        private decimal _MESS_TYPE;
        partial void OnMESS_TYPEChanging(decimal value);
        partial void OnMESS_TYPEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESS_VERSION
        {
            get
            {
                return _MESS_VERSION;
            }
            set
            {
                // Runs before validation, so the hook sees a null string as a legitimate candidate
                // value for this nullable column.
                OnMESS_VERSIONChanging(value);
                ReportPropertyChanging("MESS_VERSION");
                // The second argument, true, tells SetValidValue the column is nullable, so null
                // is stored as null rather than rejected.
                _MESS_VERSION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_VERSION");
                OnMESS_VERSIONChanged();
            }
        }
        /// <summary>
        /// Null until assigned, both on new objects and for rows whose column is empty.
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
                // This hook and ReportPropertyChanging both run before SetValidValue, so they fire
                // even for a null that is then rejected on the next line.
                OnMESS_DOCIDChanging(value);
                ReportPropertyChanging("MESS_DOCID");
                // The argument false makes SetValidValue throw on null. When it throws, the field
                // keeps its old value, and ReportPropertyChanged and OnMESS_DOCIDChanged are not
                // reached.
                _MESS_DOCID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_DOCID");
                OnMESS_DOCIDChanged();
            }
        }
        /// <summary>
        /// Null on a bare new MESS_OFM() until set; CreateMESS_OFM fills it, and its setter refuses
        /// null.
        /// </summary>
        private global::System.String _MESS_DOCID;
        partial void OnMESS_DOCIDChanging(global::System.String value);
        partial void OnMESS_DOCIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> MESS_PARENTID
        {
            get
            {
                return _MESS_PARENTID;
            }
            set
            {
                // Nullable decimal: null is a valid value here and clears the stored parent id.
                OnMESS_PARENTIDChanging(value);
                ReportPropertyChanging("MESS_PARENTID");
                // SetValidValue accepts both null and any decimal for Nullable<decimal>, so the
                // value is stored as passed.
                _MESS_PARENTID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_PARENTID");
                OnMESS_PARENTIDChanged();
            }
        }
        /// <summary>
        /// This is a scalar column only; no navigation property in this type follows it to another
        /// entity.
        /// </summary>
        private Nullable<decimal> _MESS_PARENTID;
        partial void OnMESS_PARENTIDChanging(Nullable<decimal> value);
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
                // Null is accepted and means no receive time is stored.
                OnRECEIVE_DATEChanging(value);
                ReportPropertyChanging("RECEIVE_DATE");
                // The DateTime value is kept as passed; this setter applies no conversion or range
                // check.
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
                // Same unguarded pattern as RECEIVE_DATE: reassigning the same time still reports
                // a change.
                OnSEND_DATEChanging(value);
                ReportPropertyChanging("SEND_DATE");
                // Null and any DateTime both pass SetValidValue for this nullable column.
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
                // Runs before SetValidValue, with the raw incoming string, which may be null.
                OnSENDERChanging(value);
                ReportPropertyChanging("SENDER");
                // The argument true declares the column nullable, so null is stored. No length or
                // content check is made here.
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
                // Same nullable-string pattern as SENDER, with its own pair of hooks.
                OnRECEIVERChanging(value);
                ReportPropertyChanging("RECEIVER");
                // Null is stored as is, because the nullable flag passed to SetValidValue is true.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                // Unguarded, so setting STATUS to its current value still raises both change
                // reports.
                OnSTATUSChanging(value);
                ReportPropertyChanging("STATUS");
                // Non-nullable decimal. Any value, including 0 or a negative number, is stored;
                // this setter checks no range.
                _STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STATUS");
                OnSTATUSChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 on a bare new MESS_OFM(); CreateMESS_OFM always assigns it.
        /// </summary>
        private decimal _STATUS;
        partial void OnSTATUSChanging(decimal value);
        partial void OnSTATUSChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal STAGE
        {
            get
            {
                return _STAGE;
            }
            set
            {
                // The Changing hook is the one spot in this type where an implementation could
                // reject an unexpected stage value before it is stored.
                OnSTAGEChanging(value);
                ReportPropertyChanging("STAGE");
                // Like STATUS, any decimal passes, so ordering or transition rules between stages
                // are not enforced here.
                _STAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STAGE");
                OnSTAGEChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until the factory or a setter assigns it.
        /// </summary>
        private decimal _STAGE;
        partial void OnSTAGEChanging(decimal value);
        partial void OnSTAGEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> EXT_ERR_CODE
        {
            get
            {
                return _EXT_ERR_CODE;
            }
            set
            {
                // Nullable decimal: null means no external error code is stored.
                OnEXT_ERR_CODEChanging(value);
                ReportPropertyChanging("EXT_ERR_CODE");
                // SetValidValue accepts null and any decimal for this column.
                _EXT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXT_ERR_CODE");
                OnEXT_ERR_CODEChanged();
            }
        }
        private Nullable<decimal> _EXT_ERR_CODE;
        partial void OnEXT_ERR_CODEChanging(Nullable<decimal> value);
        partial void OnEXT_ERR_CODEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> INT_ERR_CODE
        {
            get
            {
                return _INT_ERR_CODE;
            }
            set
            {
                // Independent of EXT_ERR_CODE; setting one does not touch the other.
                OnINT_ERR_CODEChanging(value);
                ReportPropertyChanging("INT_ERR_CODE");
                // Stored as passed, with null allowed.
                _INT_ERR_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INT_ERR_CODE");
                OnINT_ERR_CODEChanged();
            }
        }
        private Nullable<decimal> _INT_ERR_CODE;
        partial void OnINT_ERR_CODEChanging(Nullable<decimal> value);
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
                // The value is handled as a plain string; nothing here parses or checks it as a
                // GUID.
                OnMESS_FORM_GUIDChanging(value);
                ReportPropertyChanging("MESS_FORM_GUID");
                // Nullable string, so null is stored rather than rejected.
                _MESS_FORM_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESS_FORM_GUID");
                OnMESS_FORM_GUIDChanged();
            }
        }
        private global::System.String _MESS_FORM_GUID;
        partial void OnMESS_FORM_GUIDChanging(global::System.String value);
        partial void OnMESS_FORM_GUIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> TR_TYPE
        {
            get
            {
                return _TR_TYPE;
            }
            set
            {
                // Nullable decimal. Null clears the value, and any decimal is accepted.
                OnTR_TYPEChanging(value);
                ReportPropertyChanging("TR_TYPE");
                // No validation beyond the nullable check in SetValidValue.
                _TR_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TR_TYPE");
                OnTR_TYPEChanged();
            }
        }
        private Nullable<decimal> _TR_TYPE;
        partial void OnTR_TYPEChanging(Nullable<decimal> value);
        partial void OnTR_TYPEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AUTHOR_NAME
        {
            get
            {
                return _AUTHOR_NAME;
            }
            set
            {
                // Receives the raw string before it is stored, so the hook could trim or validate
                // it by throwing.
                OnAUTHOR_NAMEChanging(value);
                ReportPropertyChanging("AUTHOR_NAME");
                // The argument true declares the column nullable, so null and empty strings are
                // both stored as given.
                _AUTHOR_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AUTHOR_NAME");
                OnAUTHOR_NAMEChanged();
            }
        }
        private global::System.String _AUTHOR_NAME;
        partial void OnAUTHOR_NAMEChanging(global::System.String value);
        partial void OnAUTHOR_NAMEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AUTHOR_DEPARTMENT
        {
            get
            {
                return _AUTHOR_DEPARTMENT;
            }
            set
            {
                OnAUTHOR_DEPARTMENTChanging(value);
                ReportPropertyChanging("AUTHOR_DEPARTMENT");
                // Same nullable-string pattern as AUTHOR_NAME; the two fields are set
                // independently.
                _AUTHOR_DEPARTMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AUTHOR_DEPARTMENT");
                OnAUTHOR_DEPARTMENTChanged();
            }
        }
        private global::System.String _AUTHOR_DEPARTMENT;
        partial void OnAUTHOR_DEPARTMENTChanging(global::System.String value);
        partial void OnAUTHOR_DEPARTMENTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> SOURCE_CODE
        {
            get
            {
                return _SOURCE_CODE;
            }
            set
            {
                // Last scalar column. It follows the same unguarded setter sequence as the rest.
                OnSOURCE_CODEChanging(value);
                ReportPropertyChanging("SOURCE_CODE");
                // Nullable decimal, stored as passed.
                _SOURCE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SOURCE_CODE");
                OnSOURCE_CODEChanged();
            }
        }
        private Nullable<decimal> _SOURCE_CODE;
        partial void OnSOURCE_CODEChanging(Nullable<decimal> value);
        partial void OnSOURCE_CODEChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_CFK", "MESS_OFM_ANNOUNCE_CONT")]
        public MESS_OFM_ANNOUNCE_CONT MESS_OFM_ANNOUNCE_CONT
        {
            // Returns the single related entity by reading Value from the association's
            // EntityReference. Value is null when nothing related is present in the context, so
            // callers must check before using it.
            get
            {
                // The association name carries the model namespace prefix, and the role name
                // selects the far end. Both strings must match the model exactly as written, or
                // RelationshipManager cannot resolve the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_CONT>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM_ANNOUNCE_CONT").Value;
            }
            // Assigning sets EntityReference.Value, which relates this message to the given
            // entity; assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_CONT>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM_ANNOUNCE_CONT").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_ANNOUNCE_CONT> MESS_OFM_ANNOUNCE_CONTReference
        {
            // Exposes the EntityReference itself, so callers can call Load, check IsLoaded or read
            // its EntityKey without touching the related entity.
            get
            {
                // Uses the same association and role strings as the entity-valued property above,
                // so both reach the same reference object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_CONT>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM_ANNOUNCE_CONT");
            }
            // Setter used by deserialization to restore the reference object together with this
            // entity.
            set
            {
                // Null is ignored and the current reference stays in place; a non-null reference
                // is adopted through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_ANNOUNCE_CONT>("FM1MessagesModel.MESS_OFM_ANNONCE_CFK", "MESS_OFM_ANNOUNCE_CONT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_MFK", "MESS_OFM_ANNOUNCE_MEMB")]
        public EntityCollection<MESS_OFM_ANNOUNCE_MEMB> MESS_OFM_ANNOUNCE_MEMB
        {
            // Returns the live EntityCollection for this one-to-many association. It may be empty
            // until Load is called or the related rows are otherwise brought into the context.
            get
            {
                // Add and Remove on the returned collection change relationships directly; there
                // is no separate backing list in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ANNONCE_MFK", "MESS_OFM_ANNOUNCE_MEMB");
            }
            set
            {
                // A null collection is ignored. A non-null one is adopted through
                // InitializeRelatedCollection, the path deserialization uses to restore the graph.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM_ANNOUNCE_MEMB>("FM1MessagesModel.MESS_OFM_ANNONCE_MFK", "MESS_OFM_ANNOUNCE_MEMB", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_OFK", "MESS_OFM_ANNOUNCE_OPER")]
        public MESS_OFM_ANNOUNCE_OPER MESS_OFM_ANNOUNCE_OPER
        {
            // Single related entity read through its EntityReference; null when none is present in
            // the context.
            get
            {
                // Resolved by the association string MESS_OFM_ANNONCE_OFK and the role name, both
                // of which must match the model as written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_OPER>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM_ANNOUNCE_OPER").Value;
            }
            // Setting Value relates or, with null, unrelates the related entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_OPER>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM_ANNOUNCE_OPER").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_ANNOUNCE_OPER> MESS_OFM_ANNOUNCE_OPERReference
        {
            // Gives direct access to the reference, for loading it explicitly or reading its key.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_OPER>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM_ANNOUNCE_OPER");
            }
            set
            {
                // Null is ignored. A non-null reference replaces the link through
                // InitializeRelatedReference, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_ANNOUNCE_OPER>("FM1MessagesModel.MESS_OFM_ANNONCE_OFK", "MESS_OFM_ANNOUNCE_OPER", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNOUNCE_SFK", "MESS_OFM_ANNOUNCE_SUBJ")]
        public MESS_OFM_ANNOUNCE_SUBJ MESS_OFM_ANNOUNCE_SUBJ
        {
            // Single related entity read through its EntityReference; null when none is present in
            // the context.
            get
            {
                // This association name uses ANNOUNCE where its neighbours use ANNONCE. Each call
                // must keep the exact string of its own model association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_SUBJ>("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM_ANNOUNCE_SUBJ").Value;
            }
            // Same string as the getter, so reading back after an assignment returns the entity
            // just set.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_SUBJ>("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM_ANNOUNCE_SUBJ").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_ANNOUNCE_SUBJ> MESS_OFM_ANNOUNCE_SUBJReference
        {
            // Returns the reference object for explicit loading or key inspection.
            get
            {
                // Must use the same association and role strings as the MESS_OFM_ANNOUNCE_SUBJ
                // property, since both resolve one reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_SUBJ>("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM_ANNOUNCE_SUBJ");
            }
            set
            {
                // Null leaves the existing reference unchanged; only a non-null value is adopted.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_ANNOUNCE_SUBJ>("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM_ANNOUNCE_SUBJ", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_DOPINF1", "MESS_OFM_DOPINF")]
        public MESS_OFM_DOPINF MESS_OFM_DOPINF
        {
            // Single related entity through the MESS_OFM_DOPINF1 association; null when none is
            // present in the context.
            get
            {
                // The getter and the Reference property below pass identical strings, since they
                // share one EntityReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_DOPINF>("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM_DOPINF").Value;
            }
            // Null removes the relationship; an entity establishes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_DOPINF>("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM_DOPINF").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_DOPINF> MESS_OFM_DOPINFReference
        {
            // Reference object for loading the related entity or checking IsLoaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_DOPINF>("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM_DOPINF");
            }
            set
            {
                // Null is ignored; a non-null reference is adopted through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_DOPINF>("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM_DOPINF", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_REFER_OFK", "MESS_OFM_REFER")]
        public EntityCollection<MESS_OFM_REFER> MESS_OFM_REFER
        {
            // Second collection-valued navigation: many MESS_OFM_REFER rows can belong to one
            // message.
            get
            {
                // Returns the live EntityCollection, not a copy. Changes to it alter relationships
                // tracked by the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_OFM_REFER>("FM1MessagesModel.MESS_OFM_REFER_OFK", "MESS_OFM_REFER");
            }
            set
            {
                // Only a non-null collection is adopted; null keeps the current one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_OFM_REFER>("FM1MessagesModel.MESS_OFM_REFER_OFK", "MESS_OFM_REFER", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_EXEC_FK", "MESS_OFM_EXEC")]
        public MESS_OFM_EXEC MESS_OFM_EXEC
        {
            // Single related entity through the MESS_OFM_EXEC_FK association; null when none is
            // present in the context.
            get
            {
                // Resolved by association and role strings that must match the model exactly as
                // written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_EXEC>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM_EXEC").Value;
            }
            // Assigning null unrelates the current entity; assigning an entity relates it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_EXEC>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM_EXEC").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_EXEC> MESS_OFM_EXECReference
        {
            // Exposes the reference for Load or EntityKey access without going through the entity
            // itself.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_EXEC>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM_EXEC");
            }
            set
            {
                // Null is ignored, which keeps the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_EXEC>("FM1MessagesModel.MESS_OFM_EXEC_FK", "MESS_OFM_EXEC", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_DOPINF_AFK", "MESS_OFM_DOPINF_ANSW")]
        public MESS_OFM_DOPINF_ANSW MESS_OFM_DOPINF_ANSW
        {
            // Single related entity through the MESS_OFM_DOPINF_AFK association; null when none is
            // present in the context.
            get
            {
                // Uses the same strings as the Reference property below, so the two always refer
                // to one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_DOPINF_ANSW>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM_DOPINF_ANSW").Value;
            }
            // Setting Value changes the relationship the context tracks for this message.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_DOPINF_ANSW>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM_DOPINF_ANSW").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_DOPINF_ANSW> MESS_OFM_DOPINF_ANSWReference
        {
            // Reference object for explicit loading or key inspection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_DOPINF_ANSW>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM_DOPINF_ANSW");
            }
            set
            {
                // Only a non-null reference is adopted, through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_DOPINF_ANSW>("FM1MessagesModel.MESS_OFM_DOPINF_AFK", "MESS_OFM_DOPINF_ANSW", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_ANNONCE_IFK1", "MESS_OFM_ANNOUNCE_INFO")]
        public MESS_OFM_ANNOUNCE_INFO MESS_OFM_ANNOUNCE_INFO
        {
            // Single related entity through the MESS_OFM_ANNONCE_IFK1 association; null when none
            // is present in the context.
            get
            {
                // The trailing 1 belongs to the association name in the model and must stay as
                // written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_INFO>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM_ANNOUNCE_INFO").Value;
            }
            // Null removes the relationship; an entity establishes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_INFO>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM_ANNOUNCE_INFO").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_ANNOUNCE_INFO> MESS_OFM_ANNOUNCE_INFOReference
        {
            // Reference object for loading or key inspection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_ANNOUNCE_INFO>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM_ANNOUNCE_INFO");
            }
            set
            {
                // Null keeps the current reference; a non-null one is adopted.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_ANNOUNCE_INFO>("FM1MessagesModel.MESS_OFM_ANNONCE_IFK1", "MESS_OFM_ANNOUNCE_INFO", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FM1MessagesModel", "MESS_OFM_XML1", "MESS_OFM_XML")]
        public MESS_OFM_XML MESS_OFM_XML
        {
            // Single related entity through the MESS_OFM_XML1 association; null when none is
            // present in the context.
            get
            {
                // The association and role strings must match the model as written for
                // RelationshipManager to find the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_XML>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM_XML").Value;
            }
            // Setting Value relates or, with null, unrelates the related entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_XML>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM_XML").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_OFM_XML> MESS_OFM_XMLReference
        {
            // Reference object for Load, IsLoaded or EntityKey access.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_OFM_XML>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM_XML");
            }
            set
            {
                // A null reference is ignored; a non-null reference is adopted through
                // InitializeRelatedReference, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM_XML>("FM1MessagesModel.MESS_OFM_XML1", "MESS_OFM_XML", value);
                }
            }
        }

        #endregion
    }
}
