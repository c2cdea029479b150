/*
 * Entity Framework object-layer class for the MESS_OFM_ANNOUNCE_SUBJ entity type of the
 * FM1MessagesModel conceptual model. One entity holds one row of scalar columns, and MESS_OFM_ID
 * is its whole key. Every scalar property wraps a private field and brackets each write with
 * ReportPropertyChanging and ReportPropertyChanged, so an ObjectContext tracking the object can
 * capture the original value and mark the column modified. The MESS_OFM navigation property and
 * MESS_OFMReference both resolve the same EntityReference through the relationship manager, using
 * the MESS_OFM_ANNOUNCE_SFK association and the MESS_OFM role. DataContract with IsReference lets
 * an object reached twice in a serialized graph be written as a reference instead of a copy.
 */
namespace DALDATIX.Core.DAL.EF.FM1
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The NamespaceName and Name in EdmEntityType must match the entity type in the model
    /// metadata, because the object layer maps this class by those values and not by its C# name.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ANNOUNCE_SUBJ")]
    public class MESS_OFM_ANNOUNCE_SUBJ : EntityObject
    {
        /// <summary>
        /// Backing field for the key and the only non-nullable scalar in this class. It is 0 until
        /// assigned, so set it through the factory or the property before the object is added to a
        /// context.
        /// </summary>
        private decimal _MESS_OFM_ID;
        /// <summary>
        /// Each remaining field is nullable and is read and written only by its matching property
        /// below, so every change made through the class passes through the change-notification
        /// calls.
        /// </summary>
        private decimal? _VELVAZO_CODE;
        private string _VELVAZO_NAME;
        private string _VELVAZO_SEAT_AREA;
        private string _VELVAZO_SEAT_REGION;
        private string _VELVAZO_SEAT_SITY;
        private string _VELVAZO_SEAT_STREET;
        private string _VELVAZO_SEAT_HOUSE;
        private string _VELVAZO_SEAT_OFFICE;
        private string _VELVAZO_SEAT_POSTCODE;
        private string _VELVAZO_TAXCODE;
        private string _VELVAZO_MAINCODE;
        private decimal? _VELVAZO_ISAC;
        private decimal? _VELVAZO_DOC_TYPECODE;
        private string _VELVAZO_DOC_NUMBER;
        private string _VELVAZO_DOC_SERIES;
        private string _VELVAZO_DOC_WHOM;
        /// <summary>
        /// The only date column; it goes through the same value-type SetValidValue overload as the
        /// decimal fields.
        /// </summary>
        private DateTime? _VELVAZO_DOC_DATE;
        private decimal? _VELVAZO_SEAT_AREA_CODE;
        private decimal? _VELVAZO_SEAT_REGION_CODE;
        private decimal? _VELVAZO_SEAT_SITY_CODE;
        private decimal? _VELVAZO_SEAT_STREET_CODE;
        private decimal? _VELVAZO_SEAT_HOUSE_CODE;
        private decimal? _VELVAZO_SEAT_OFFICE_CODE;
        private decimal? _VELVAZO_UR_OPF_CODE;
        private string _VELVAZO_AC_FIRSTNAME;
        private string _VELVAZO_AC_MIDDLENAME;
        private string _VELVAZO_AC_SECONDNAME;
        private decimal? _VELVAZO_ID; 

        /// <summary>
        /// Builds a detached instance with only the key assigned, and every other property keeps
        /// its null default. For example, CreateMESS_OFM_ANNOUNCE_SUBJ(5) gives MESS_OFM_ID = 5 and
        /// VELVAZO_NAME = null. Nothing is attached to a context here.
        /// </summary>
        public static MESS_OFM_ANNOUNCE_SUBJ CreateMESS_OFM_ANNOUNCE_SUBJ(decimal mESS_OFM_ID)
        {
            return new MESS_OFM_ANNOUNCE_SUBJ
                { 
                    MESS_OFM_ID = mESS_OFM_ID 
                };
        }

        /// <summary>
        /// EntityKeyProperty = true makes this the sole key member, so each MESS_OFM_ID value
        /// identifies at most one of these entities in a context.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false), DataMember]
        public decimal MESS_OFM_ID
        {
            get
            {
                return this._MESS_OFM_ID;
            }
            set
            {
                // The guard skips the notifications when the same key value is assigned again. The
                // object context does not accept key members being reported as changed on a
                // tracked entity, so reassigning an equal key stays harmless.
                if (this._MESS_OFM_ID != value)
                {
                    // Changing must come before the field write so the state manager can still
                    // read the old value. Changed comes after the write and records the new one.
                    this.ReportPropertyChanging("MESS_OFM_ID");
                    this._MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }

        /// <summary>
        /// Unlike the key, nullable scalar setters have no equality check, so assigning the value
        /// already held still raises both notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_CODE
        {
            get
            {
                return this._VELVAZO_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_CODE");
                // The Nullable<decimal> overload of SetValidValue lets null through, which matches
                // IsNullable = true in the attribute above.
                this._VELVAZO_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_NAME
        {
            get
            {
                return this._VELVAZO_NAME;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_NAME");
                // The second argument, true, tells SetValidValue that null is allowed for this
                // string. ATTACH_NAME in the attachments class passes false and so rejects null.
                this._VELVAZO_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_NAME");
            }
        }

        /// <summary>
        /// The text address parts from here to VELVAZO_SEAT_POSTCODE each have a separate decimal
        /// ..._CODE property further down. Setting one never updates the other, so a caller has to
        /// keep the two in step.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_AREA
        {
            get
            {
                return this._VELVAZO_SEAT_AREA;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_AREA");
                this._VELVAZO_SEAT_AREA = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_AREA");
            }
        }

        /// <summary>
        /// Same pattern as VELVAZO_SEAT_AREA. The string passes through SetValidValue with null
        /// allowed, and both change notifications fire on every assignment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_REGION
        {
            get
            {
                return this._VELVAZO_SEAT_REGION;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_REGION");
                this._VELVAZO_SEAT_REGION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_REGION");
            }
        }

        /// <summary>
        /// The property name is used unchanged as the change-notification string, so the spelling
        /// must stay identical to the model property for tracking to find it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_SITY
        {
            get
            {
                return this._VELVAZO_SEAT_SITY;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_SITY");
                this._VELVAZO_SEAT_SITY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_SITY");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_STREET
        {
            get
            {
                return this._VELVAZO_SEAT_STREET;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_STREET");
                this._VELVAZO_SEAT_STREET = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_STREET");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_HOUSE
        {
            get
            {
                return this._VELVAZO_SEAT_HOUSE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_HOUSE");
                this._VELVAZO_SEAT_HOUSE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_HOUSE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_OFFICE
        {
            get
            {
                return this._VELVAZO_SEAT_OFFICE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_OFFICE");
                this._VELVAZO_SEAT_OFFICE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_OFFICE");
            }
        }

        /// <summary>
        /// The postcode is held as a string, so no numeric conversion or range check happens here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_SEAT_POSTCODE
        {
            get
            {
                return this._VELVAZO_SEAT_POSTCODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_POSTCODE");
                this._VELVAZO_SEAT_POSTCODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_SEAT_POSTCODE");
            }
        }

        /// <summary>
        /// This value and VELVAZO_MAINCODE are stored as strings, unlike the decimal ..._CODE
        /// properties, and only null-checked on write.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_TAXCODE
        {
            get
            {
                return this._VELVAZO_TAXCODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_TAXCODE");
                this._VELVAZO_TAXCODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_TAXCODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_MAINCODE
        {
            get
            {
                return this._VELVAZO_MAINCODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_MAINCODE");
                this._VELVAZO_MAINCODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_MAINCODE");
            }
        }

        /// <summary>
        /// Nullable decimal column, written through the value-type SetValidValue overload like
        /// VELVAZO_CODE.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_ISAC
        {
            get
            {
                return this._VELVAZO_ISAC;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_ISAC");
                this._VELVAZO_ISAC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_ISAC");
            }
        }

        /// <summary>
        /// Numeric companion to the VELVAZO_DOC_* string properties that follow. Like them, it is
        /// nullable and set independently.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_DOC_TYPECODE
        {
            get
            {
                return this._VELVAZO_DOC_TYPECODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_DOC_TYPECODE");
                this._VELVAZO_DOC_TYPECODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_DOC_TYPECODE");
            }
        }

        /// <summary>
        /// Document number, series and issuer below are free strings that accept null, and their
        /// setters impose no length or format rule.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_DOC_NUMBER
        {
            get
            {
                return this._VELVAZO_DOC_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_DOC_NUMBER");
                this._VELVAZO_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_DOC_NUMBER");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_DOC_SERIES
        {
            get
            {
                return this._VELVAZO_DOC_SERIES;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_DOC_SERIES");
                this._VELVAZO_DOC_SERIES = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_DOC_SERIES");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_DOC_WHOM
        {
            get
            {
                return this._VELVAZO_DOC_WHOM;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_DOC_WHOM");
                this._VELVAZO_DOC_WHOM = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_DOC_WHOM");
            }
        }

        /// <summary>
        /// A null date is accepted and stored as is.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public DateTime? VELVAZO_DOC_DATE
        {
            get
            {
                return this._VELVAZO_DOC_DATE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_DOC_DATE");
                this._VELVAZO_DOC_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_DOC_DATE");
            }
        }

        /// <summary>
        /// The ..._CODE properties from here to VELVAZO_SEAT_OFFICE_CODE pair with the text
        /// VELVAZO_SEAT_* properties above, but no code links the two sets.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_SEAT_AREA_CODE
        {
            get
            {
                return this._VELVAZO_SEAT_AREA_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_AREA_CODE");
                this._VELVAZO_SEAT_AREA_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_SEAT_AREA_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_SEAT_REGION_CODE
        {
            get
            {
                return this._VELVAZO_SEAT_REGION_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_REGION_CODE");
                this._VELVAZO_SEAT_REGION_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_SEAT_REGION_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_SEAT_SITY_CODE
        {
            get
            {
                return this._VELVAZO_SEAT_SITY_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_SITY_CODE");
                this._VELVAZO_SEAT_SITY_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_SEAT_SITY_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_SEAT_STREET_CODE
        {
            get
            {
                return this._VELVAZO_SEAT_STREET_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_STREET_CODE");
                this._VELVAZO_SEAT_STREET_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_SEAT_STREET_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_SEAT_HOUSE_CODE
        {
            get
            {
                return this._VELVAZO_SEAT_HOUSE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_HOUSE_CODE");
                this._VELVAZO_SEAT_HOUSE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_SEAT_HOUSE_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_SEAT_OFFICE_CODE
        {
            get
            {
                return this._VELVAZO_SEAT_OFFICE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_SEAT_OFFICE_CODE");
                this._VELVAZO_SEAT_OFFICE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_SEAT_OFFICE_CODE");
            }
        }

        /// <summary>
        /// Nullable decimal column with the same setter pattern as the other codes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_UR_OPF_CODE
        {
            get
            {
                return this._VELVAZO_UR_OPF_CODE;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_UR_OPF_CODE");
                this._VELVAZO_UR_OPF_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_UR_OPF_CODE");
            }
        }
         
        /// <summary>
        /// The three name parts are separate nullable strings, and nothing combines them into a
        /// single value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_AC_FIRSTNAME
        {
            get
            {
                return this._VELVAZO_AC_FIRSTNAME;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_AC_FIRSTNAME");
                this._VELVAZO_AC_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_AC_FIRSTNAME");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_AC_MIDDLENAME
        {
            get
            {
                return this._VELVAZO_AC_MIDDLENAME;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_AC_MIDDLENAME");
                this._VELVAZO_AC_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_AC_MIDDLENAME");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string VELVAZO_AC_SECONDNAME
        {
            get
            {
                return this._VELVAZO_AC_SECONDNAME;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_AC_SECONDNAME");
                this._VELVAZO_AC_SECONDNAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VELVAZO_AC_SECONDNAME");
            }
        }

        /// <summary>
        /// Although named like an identifier, this value is nullable and is not a key member. The
        /// entity's identity remains MESS_OFM_ID alone.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? VELVAZO_ID
        {
            get
            {
                return this._VELVAZO_ID;
            }
            set
            {
                this.ReportPropertyChanging("VELVAZO_ID");
                this._VELVAZO_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VELVAZO_ID");
            }
        } 

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization,
        /// while DataMember keeps it in data contract serialization.
        /// </summary>
        [SoapIgnore, XmlIgnore ,DataMember, 
        EdmRelationshipNavigationProperty("FM1MessagesModel", "MESS_OFM_ANNOUNCE_SFK", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // Returns whatever the EntityReference currently holds. If the related MESS_OFM
                // has not been loaded or attached, this is null, and nothing here triggers a load.
                return ((IEntityWithRelationships)this)
                    .RelationshipManager.GetRelatedReference<MESS_OFM>
                        ("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM")
                            .Value;
            }
            // Assigning an entity through Value relates the two objects, and assigning null
            // removes the relationship. The association and role strings must match those used by
            // the getter and by MESS_OFMReference.
            set
            {
                ((IEntityWithRelationships)this)
                    .RelationshipManager.GetRelatedReference<MESS_OFM>
                        ("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM")
                    .Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the raw reference from designers and property grids. Code can
        /// still use it to call Load or inspect EntityKey.
        /// </summary>
        [BrowsableAttribute(false), DataMember]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                // Returns the same EntityReference object that MESS_OFM reads through, so changes
                // made through either one are visible in the other.
                return ((IEntityWithRelationships)this)
                    .RelationshipManager.GetRelatedReference<MESS_OFM>
                        ("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM");
            }
            set
            {
                // A null assignment is silently ignored. A non-null one is handed to
                // InitializeRelatedReference, which makes it this entity's reference for the
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_OFM>("FM1MessagesModel.MESS_OFM_ANNOUNCE_SFK", "MESS_OFM", value);
                }
            }
        }
    }
}
