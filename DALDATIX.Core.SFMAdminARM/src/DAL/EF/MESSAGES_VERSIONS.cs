/*
 * Holds one mapped database row as an Entity Framework entity object with ten columns: a required
 * decimal, a required string key, a required begin date, an optional end date, a required decimal
 * id, three optional strings, an optional decimal and an optional byte array. The static factory
 * fills the four required non-key and key properties; the others keep their type defaults, which
 * is null for the nullable ones. Each setter runs one fixed sequence: partial Changing hook,
 * ReportPropertyChanging, validated assignment, ReportPropertyChanged, partial Changed hook. That
 * sequence lets the tracking context record the original and new values. Only the key setter skips
 * the sequence when the value is unchanged.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.SFMAdminARM.DAL.EF
    {
        #region Entities
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="Model", Name="MESSAGES_VERSIONS")]
        [Serializable()]
        [DataContractAttribute(IsReference=true)]
        public partial class MESSAGES_VERSIONS : EntityObject
        {
            #region Factory Method
    
            /// <summary>
            /// Create a new MESSAGES_VERSIONS object.
            /// </summary>
            /// <param name="mESS_TYPE">Initial value of the MESS_TYPE property.</param>
            /// <param name="vERSIONCODE">Initial value of the VERSIONCODE property.</param>
            /// <param name="bEGINDATE">Initial value of the BEGINDATE property.</param>
            /// <param name="vERSIONID">Initial value of the VERSIONID property.</param>
            public static MESSAGES_VERSIONS CreateMESSAGES_VERSIONS(global::System.Decimal mESS_TYPE, global::System.String vERSIONCODE, global::System.DateTime bEGINDATE, global::System.Decimal vERSIONID)
            {
                // The object is created with new and is not attached to any context here, so the
                // assignments below only fill fields and raise notifications that nothing tracks
                // yet.
                MESSAGES_VERSIONS mESSAGES_VERSIONS = new MESSAGES_VERSIONS();
                // Values go through the public setters rather than the backing fields, so any
                // partial hooks implemented elsewhere in the class also run during construction.
                mESSAGES_VERSIONS.MESS_TYPE = mESS_TYPE;
                // A null vERSIONCODE is rejected by the key setter's validation, because that
                // setter disallows null, so the factory cannot produce an object without a key.
                mESSAGES_VERSIONS.VERSIONCODE = vERSIONCODE;
                mESSAGES_VERSIONS.BEGINDATE = bEGINDATE;
                mESSAGES_VERSIONS.VERSIONID = vERSIONID;
                return mESSAGES_VERSIONS;
            }

            #endregion
            #region Primitive Properties
    
            /// <summary>
            /// No Metadata Documentation available.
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
                    // Order matters: the Changing hook and ReportPropertyChanging run while the
                    // field still holds the old value, so the original can be captured before the
                    // assignment overwrites it. ReportPropertyChanged then marks the property as
                    // modified.
                    OnMESS_TYPEChanging(value);
                    ReportPropertyChanging("MESS_TYPE");
                    // SetValidValue returns the value to store. The setter always reports a
                    // change, even when the new decimal equals the current one.
                    _MESS_TYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESS_TYPE");
                    OnMESS_TYPEChanged();
                }
            }
            /// <summary>
            /// Backing field for MESS_TYPE. The getter reads it directly, and in this class it is
            /// written only by the setter, so every write is reported.
            /// </summary>
            private global::System.Decimal _MESS_TYPE;
            /// <summary>
            /// These are partial method declarations. If no other part of the class implements
            /// them, the compiler removes the calls, and the setter does only the reporting and
            /// assignment.
            /// </summary>
            partial void OnMESS_TYPEChanging(global::System.Decimal value);
            partial void OnMESS_TYPEChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String VERSIONCODE
            {
                get
                {
                    return _VERSIONCODE;
                }
                set
                {
                    // Only this key property compares before acting. Assigning a string equal in
                    // value skips the hooks and both reports, so no change is recorded. For
                    // example, setting "A" when the field already holds "A" does nothing, while
                    // every other setter would still report an identical value as a change.
                    if (_VERSIONCODE != value)
                    {
                        OnVERSIONCODEChanging(value);
                        ReportPropertyChanging("VERSIONCODE");
                        // The false argument forbids null, matching IsNullable=false on the key
                        // attribute, so a null key is rejected rather than stored.
                        _VERSIONCODE = StructuralObject.SetValidValue(value, false);
                        ReportPropertyChanged("VERSIONCODE");
                        OnVERSIONCODEChanged();
                    }
                }
            }
            private global::System.String _VERSIONCODE;
            partial void OnVERSIONCODEChanging(global::System.String value);
            partial void OnVERSIONCODEChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime BEGINDATE
            {
                get
                {
                    return _BEGINDATE;
                }
                set
                {
                    // BEGINDATE is required and has no equality guard, so rewriting the same date
                    // still raises both reports.
                    OnBEGINDATEChanging(value);
                    ReportPropertyChanging("BEGINDATE");
                    _BEGINDATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BEGINDATE");
                    OnBEGINDATEChanged();
                }
            }
            private global::System.DateTime _BEGINDATE;
            partial void OnBEGINDATEChanging(global::System.DateTime value);
            partial void OnBEGINDATEChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.DateTime> ENDDATE
            {
                get
                {
                    return _ENDDATE;
                }
                set
                {
                    // Null is accepted here, matching IsNullable=true. Setting null on an entry
                    // that has a date is reported as a change like any other value.
                    OnENDDATEChanging(value);
                    ReportPropertyChanging("ENDDATE");
                    _ENDDATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ENDDATE");
                    OnENDDATEChanged();
                }
            }
            private Nullable<global::System.DateTime> _ENDDATE;
            partial void OnENDDATEChanging(Nullable<global::System.DateTime> value);
            partial void OnENDDATEChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal VERSIONID
            {
                get
                {
                    return _VERSIONID;
                }
                set
                {
                    // VERSIONID is required but is not part of the entity key; the key attribute
                    // marks only VERSIONCODE.
                    OnVERSIONIDChanging(value);
                    ReportPropertyChanging("VERSIONID");
                    _VERSIONID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VERSIONID");
                    OnVERSIONIDChanged();
                }
            }
            private global::System.Decimal _VERSIONID;
            partial void OnVERSIONIDChanging(global::System.Decimal value);
            partial void OnVERSIONIDChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String MESSXMLSCHEMA
            {
                get
                {
                    return _MESSXMLSCHEMA;
                }
                set
                {
                    OnMESSXMLSCHEMAChanging(value);
                    ReportPropertyChanging("MESSXMLSCHEMA");
                    // The true argument permits null, in step with IsNullable=true on this
                    // property's attribute.
                    _MESSXMLSCHEMA = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MESSXMLSCHEMA");
                    OnMESSXMLSCHEMAChanged();
                }
            }
            private global::System.String _MESSXMLSCHEMA;
            partial void OnMESSXMLSCHEMAChanging(global::System.String value);
            partial void OnMESSXMLSCHEMAChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String OUTERXML
            {
                get
                {
                    return _OUTERXML;
                }
                set
                {
                    OnOUTERXMLChanging(value);
                    ReportPropertyChanging("OUTERXML");
                    // The same nullable string handling applies here: null is stored as is, and
                    // every assignment is reported.
                    _OUTERXML = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("OUTERXML");
                    OnOUTERXMLChanged();
                }
            }
            private global::System.String _OUTERXML;
            partial void OnOUTERXMLChanging(global::System.String value);
            partial void OnOUTERXMLChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String SHORTNAME
            {
                get
                {
                    return _SHORTNAME;
                }
                set
                {
                    OnSHORTNAMEChanging(value);
                    ReportPropertyChanging("SHORTNAME");
                    // The same nullable string rules apply; no length or content check is made in
                    // this class.
                    _SHORTNAME = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("SHORTNAME");
                    OnSHORTNAMEChanged();
                }
            }
            private global::System.String _SHORTNAME;
            partial void OnSHORTNAMEChanging(global::System.String value);
            partial void OnSHORTNAMEChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Decimal> STATE
            {
                get
                {
                    return _STATE;
                }
                set
                {
                    OnSTATEChanging(value);
                    ReportPropertyChanging("STATE");
                    // STATE is an optional decimal. Null and numeric values both go through the
                    // same reporting sequence.
                    _STATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("STATE");
                    OnSTATEChanged();
                }
            }
            private Nullable<global::System.Decimal> _STATE;
            partial void OnSTATEChanging(Nullable<global::System.Decimal> value);
            partial void OnSTATEChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.Byte[] XML_SCHEMA
            {
                get
                {
                    // Unlike every other getter here, the binary value is passed through the
                    // library's GetValidValue helper instead of returning the backing field
                    // directly.
                    return StructuralObject.GetValidValue(_XML_SCHEMA);
                }
                set
                {
                    OnXML_SCHEMAChanging(value);
                    ReportPropertyChanging("XML_SCHEMA");
                    // The true argument allows a null array, so a row may have no binary schema.
                    // The assignment sits between the two reports in the same order as for the
                    // scalar properties.
                    _XML_SCHEMA = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("XML_SCHEMA");
                    OnXML_SCHEMAChanged();
                }
            }
            /// <summary>
            /// Backing array for XML_SCHEMA. Outside the factory-free defaults it is set only by
            /// the setter, and it starts as null for objects made by the factory.
            /// </summary>
            private global::System.Byte[] _XML_SCHEMA;
            partial void OnXML_SCHEMAChanging(global::System.Byte[] value);
            partial void OnXML_SCHEMAChanged();

            #endregion
    

        }

        #endregion
    
    }
