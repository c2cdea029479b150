/*
 * Holds one founder row that belongs to a member record, as an Entity Framework ObjectContext
 * entity. It has three decimal key columns and many nullable columns for address, registration and
 * personal data. Every scalar setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged, so the context's change tracker sees the old value before the write and
 * marks the property changed after it. Only the three key setters skip both calls when the new
 * value equals the current one. Two properties reach the related MESS_VELVAZO_ANNOUNCE_MEMB
 * through the same relationship entry in the RelationshipManager: one exposes the related entity,
 * the other the EntityReference that holds it.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
    /// <summary>
    /// The entity key is composite: MESS_VELVAZO_ID, MEMBER_ID and FOUNDER_ID together identify one
    /// founder row. Two instances with the same three values count as the same entity to the
    /// context. IsReference=true makes DataContractSerializer write shared objects once and refer
    /// back to them. That matters because the member navigation is also a data member, so a founder
    /// and its member can point at each other.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="MESS_VELVAZO_ANNOUNCE_FOUND")]
    public class MESS_VELVAZO_ANNOUNCE_FOUND : EntityObject
    {
        /// <summary>
        /// Builds a detached entity that carries only the three non-nullable key values; every
        /// other column stays null until it is assigned. The object initializer runs the public
        /// setters, so each key passes through its equality guard. For
        /// CreateMESS_VELVAZO_ANNOUNCE_FOUND(0, 5, 7), MESS_VELVAZO_ID already equals its default 0
        /// and nothing is reported for it, while MEMBER_ID and FOUNDER_ID are written and reported.
        /// The method does not attach the result to any context; the caller adds it.
        /// </summary>
        public static MESS_VELVAZO_ANNOUNCE_FOUND CreateMESS_VELVAZO_ANNOUNCE_FOUND(global::System.Decimal mESS_VELVAZO_ID, global::System.Decimal mEMBER_ID, global::System.Decimal fOUNDER_ID)
        {
            return new MESS_VELVAZO_ANNOUNCE_FOUND
                   {
                       MESS_VELVAZO_ID = mESS_VELVAZO_ID,
                       MEMBER_ID = mEMBER_ID,
                       FOUNDER_ID = fOUNDER_ID
                   };
        }
    
        /// <summary>
        /// EntityKeyProperty=true makes this one of the three key columns. IsNullable=false matches
        /// the non-nullable decimal type, so the value is never null and starts at 0 on a new
        /// instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MESS_VELVAZO_ID
        {
            get
            {
                return this._MESS_VELVAZO_ID;
            }
            set
            {
                // With this guard, assigning the current key value again has no effect. A reported
                // change to a key column on an entity the context already tracks makes the context
                // throw. Without the check, even writing the same number back into a loaded row
                // would fail.
                if (this._MESS_VELVAZO_ID != value)
                {
                    // Changing must be reported before the field is written, so the tracker can
                    // capture the old value as the original. In the reverse order, the new value
                    // would be taken as the original.
                    this.ReportPropertyChanging("MESS_VELVAZO_ID");
                    // For a non-nullable decimal, SetValidValue returns the value unchanged. The
                    // call keeps the same shape as the other setters.
                    this._MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
                    // Reported after the write, this marks the property modified in the state
                    // entry and raises PropertyChanged for any bound listener.
                    this.ReportPropertyChanged("MESS_VELVAZO_ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the first key column. It stays 0 until a setter or the materializer
        /// writes it.
        /// </summary>
        private decimal _MESS_VELVAZO_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MEMBER_ID
        {
            get
            {
                return this._MEMBER_ID;
            }
            set
            {
                // This is the same equality guard as on MESS_VELVAZO_ID. MEMBER_ID is part of the
                // composite key, so only an actual change may be reported.
                if (this._MEMBER_ID != value)
                {
                    // Both notifications name the property by a string. That text must match the
                    // property name exactly, or the change is not tracked against the right
                    // member.
                    this.ReportPropertyChanging("MEMBER_ID");
                    this._MEMBER_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MEMBER_ID");
                }
            }
        }
        private decimal _MEMBER_ID;
    
        /// <summary>
        /// Non-key columns have EntityKeyProperty=false and IsNullable=true. Null is therefore a
        /// valid stored value, and these columns may change freely on an attached entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_TYPE
        {
            get
            {
                return this._FOUNDER_TYPE;
            }
            set
            {
                // Unlike the key setters, this setter has no equality check. Assigning the value
                // it already holds still raises both notifications, so PropertyChanged fires and
                // an attached entity can be flagged modified even though nothing changed.
                this.ReportPropertyChanging("FOUNDER_TYPE");
                // SetValidValue accepts null for Nullable<decimal>. Clearing the property
                // therefore stores null rather than failing.
                this._FOUNDER_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_TYPE");
            }
        }
        /// <summary>
        /// Null here means no value. It stays null until the property is assigned or loaded.
        /// </summary>
        private Nullable<decimal> _FOUNDER_TYPE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_MAINCODE
        {
            get
            {
                return this._FOUNDER_MAINCODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_MAINCODE");
                // The second argument, true, tells SetValidValue that the column accepts null, so
                // a null passes through. With false, a null would raise a ConstraintException.
                // Every string setter below passes true.
                this._FOUNDER_MAINCODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_MAINCODE");
            }
        }
        private string _FOUNDER_MAINCODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_REG_COUNRYCODE
        {
            get
            {
                return this._FOUNDER_REG_COUNRYCODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_COUNRYCODE");
                this._FOUNDER_REG_COUNRYCODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_REG_COUNRYCODE");
            }
        }
        private Nullable<decimal> _FOUNDER_REG_COUNRYCODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_AREA
        {
            // The setter checks no length, and the attributes carry no maximum. A string longer
            // than the column can hold is accepted here and meets the column's limit only when the
            // change is saved.
            get
            {
                return this._FOUNDER_REG_AREA;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_AREA");
                this._FOUNDER_REG_AREA = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_REG_AREA");
            }
        }
        private string _FOUNDER_REG_AREA;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_REGION
        {
            get
            {
                return this._FOUNDER_REG_REGION;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_REGION");
                this._FOUNDER_REG_REGION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_REG_REGION");
            }
        }
        private string _FOUNDER_REG_REGION;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_SITY
        {
            get
            {
                return this._FOUNDER_REG_SITY;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_SITY");
                this._FOUNDER_REG_SITY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_REG_SITY");
            }
        }
        private string _FOUNDER_REG_SITY;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_STREET
        {
            get
            {
                return this._FOUNDER_REG_STREET;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_STREET");
                this._FOUNDER_REG_STREET = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_REG_STREET");
            }
        }
        private string _FOUNDER_REG_STREET;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_HOUSE
        {
            get
            {
                return this._FOUNDER_REG_HOUSE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_HOUSE");
                this._FOUNDER_REG_HOUSE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_REG_HOUSE");
            }
        }
        private string _FOUNDER_REG_HOUSE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_REG_OFFICE
        {
            get
            {
                return this._FOUNDER_REG_OFFICE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_OFFICE");
                this._FOUNDER_REG_OFFICE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_REG_OFFICE");
            }
        }
        private string _FOUNDER_REG_OFFICE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_REG_POSTCODE
        {
            get
            {
                return this._FOUNDER_REG_POSTCODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_REG_POSTCODE");
                this._FOUNDER_REG_POSTCODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_REG_POSTCODE");
            }
        }
        private Nullable<decimal> _FOUNDER_REG_POSTCODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_SEAT_COUNRYCODE
        {
            get
            {
                return this._FOUNDER_SEAT_COUNRYCODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_COUNRYCODE");
                this._FOUNDER_SEAT_COUNRYCODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_SEAT_COUNRYCODE");
            }
        }
        private Nullable<decimal> _FOUNDER_SEAT_COUNRYCODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_AREA
        {
            get
            {
                return this._FOUNDER_SEAT_AREA;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_AREA");
                this._FOUNDER_SEAT_AREA = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_SEAT_AREA");
            }
        }
        private string _FOUNDER_SEAT_AREA;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_REGION
        {
            get
            {
                return this._FOUNDER_SEAT_REGION;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_REGION");
                this._FOUNDER_SEAT_REGION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_SEAT_REGION");
            }
        }
        private string _FOUNDER_SEAT_REGION;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_SITY
        {
            get
            {
                return this._FOUNDER_SEAT_SITY;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_SITY");
                this._FOUNDER_SEAT_SITY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_SEAT_SITY");
            }
        }
        private string _FOUNDER_SEAT_SITY;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_STREET
        {
            get
            {
                return this._FOUNDER_SEAT_STREET;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_STREET");
                this._FOUNDER_SEAT_STREET = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_SEAT_STREET");
            }
        }
        private string _FOUNDER_SEAT_STREET;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_HOUSE
        {
            get
            {
                return this._FOUNDER_SEAT_HOUSE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_HOUSE");
                this._FOUNDER_SEAT_HOUSE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_SEAT_HOUSE");
            }
        }
        private string _FOUNDER_SEAT_HOUSE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_SEAT_OFFICE
        {
            get
            {
                return this._FOUNDER_SEAT_OFFICE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_OFFICE");
                this._FOUNDER_SEAT_OFFICE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_SEAT_OFFICE");
            }
        }
        private string _FOUNDER_SEAT_OFFICE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_SEAT_POSTCODE
        {
            get
            {
                return this._FOUNDER_SEAT_POSTCODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_SEAT_POSTCODE");
                this._FOUNDER_SEAT_POSTCODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_SEAT_POSTCODE");
            }
        }
        private Nullable<decimal> _FOUNDER_SEAT_POSTCODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_NAME
        {
            // FOUNDER_UR_NAME opens the FOUNDER_UR_* columns, and FOUNDER_AC_SECONDNAME later
            // opens the FOUNDER_AC_* columns. The entity keeps both sets side by side. Nothing
            // here requires one set to be empty when the other is filled, and nothing uses
            // FOUNDER_TYPE to choose between them.
            get
            {
                return this._FOUNDER_UR_NAME;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_NAME");
                this._FOUNDER_UR_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_UR_NAME");
            }
        }
        private string _FOUNDER_UR_NAME;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_UR_RESIDENCE
        {
            get
            {
                return this._FOUNDER_UR_RESIDENCE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_RESIDENCE");
                this._FOUNDER_UR_RESIDENCE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_UR_RESIDENCE");
            }
        }
        private Nullable<decimal> _FOUNDER_UR_RESIDENCE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_UR_RESIDENCE_C_CODE
        {
            get
            {
                return this._FOUNDER_UR_RESIDENCE_C_CODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_RESIDENCE_C_CODE");
                this._FOUNDER_UR_RESIDENCE_C_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_UR_RESIDENCE_C_CODE");
            }
        }
        private Nullable<decimal> _FOUNDER_UR_RESIDENCE_C_CODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_REG_WHOM
        {
            get
            {
                return this._FOUNDER_UR_REG_WHOM;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_REG_WHOM");
                this._FOUNDER_UR_REG_WHOM = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_UR_REG_WHOM");
            }
        }
        private string _FOUNDER_UR_REG_WHOM;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_REG_NUMBER
        {
            get
            {
                return this._FOUNDER_UR_REG_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_REG_NUMBER");
                this._FOUNDER_UR_REG_NUMBER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_UR_REG_NUMBER");
            }
        }
        private string _FOUNDER_UR_REG_NUMBER;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FOUNDER_UR_REG_DATE
        {
            get
            {
                return this._FOUNDER_UR_REG_DATE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_REG_DATE");
                this._FOUNDER_UR_REG_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_UR_REG_DATE");
            }
        }
        private Nullable<global::System.DateTime> _FOUNDER_UR_REG_DATE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_UR_TAXCODE
        {
            get
            {
                return this._FOUNDER_UR_TAXCODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_TAXCODE");
                this._FOUNDER_UR_TAXCODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_UR_TAXCODE");
            }
        }
        private string _FOUNDER_UR_TAXCODE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_SECONDNAME
        {
            // The three name parts are separate columns, and the entity has no composed full name.
            // A caller that needs one must build it from these three properties.
            get
            {
                return this._FOUNDER_AC_SECONDNAME;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_SECONDNAME");
                this._FOUNDER_AC_SECONDNAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_AC_SECONDNAME");
            }
        }
        private string _FOUNDER_AC_SECONDNAME;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_FIRSTNAME
        {
            get
            {
                return this._FOUNDER_AC_FIRSTNAME;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_FIRSTNAME");
                this._FOUNDER_AC_FIRSTNAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_AC_FIRSTNAME");
            }
        }
        private string _FOUNDER_AC_FIRSTNAME;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_MIDDLENAME
        {
            get
            {
                return this._FOUNDER_AC_MIDDLENAME;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_MIDDLENAME");
                this._FOUNDER_AC_MIDDLENAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_AC_MIDDLENAME");
            }
        }
        private string _FOUNDER_AC_MIDDLENAME;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FOUNDER_AC_BIRTH_DATE
        {
            // Null means no birth date was recorded. The entity does not compare this date with
            // FOUNDER_AC_REG_DATE or check their order.
            get
            {
                return this._FOUNDER_AC_BIRTH_DATE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_BIRTH_DATE");
                this._FOUNDER_AC_BIRTH_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_AC_BIRTH_DATE");
            }
        }
        private Nullable<global::System.DateTime> _FOUNDER_AC_BIRTH_DATE;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_REG_NUMBER
        {
            get
            {
                return this._FOUNDER_AC_REG_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_REG_NUMBER");
                this._FOUNDER_AC_REG_NUMBER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_AC_REG_NUMBER");
            }
        }
        private string _FOUNDER_AC_REG_NUMBER;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_REG_SERIES
        {
            get
            {
                return this._FOUNDER_AC_REG_SERIES;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_REG_SERIES");
                this._FOUNDER_AC_REG_SERIES = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_AC_REG_SERIES");
            }
        }
        private string _FOUNDER_AC_REG_SERIES;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FOUNDER_AC_REG_WHOM
        {
            get
            {
                return this._FOUNDER_AC_REG_WHOM;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_REG_WHOM");
                this._FOUNDER_AC_REG_WHOM = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUNDER_AC_REG_WHOM");
            }
        }
        private string _FOUNDER_AC_REG_WHOM;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FOUNDER_AC_REG_DATE
        {
            get
            {
                return this._FOUNDER_AC_REG_DATE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_AC_REG_DATE");
                this._FOUNDER_AC_REG_DATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_AC_REG_DATE");
            }
        }
        private Nullable<global::System.DateTime> _FOUNDER_AC_REG_DATE;
    
        /// <summary>
        /// This third key column is declared after the non-key columns, but it is part of the key
        /// just like the first two. A key of 0 is still a value. Two new founders for the same
        /// announcement and member, both left at FOUNDER_ID 0 (for example keys 10, 5, 0 twice),
        /// would share one identity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal FOUNDER_ID
        {
            get
            {
                return this._FOUNDER_ID;
            }
            set
            {
                // This is the same guard as on the other two key setters. Without it, reassigning
                // FOUNDER_ID on a loaded row, even to its own value, would report a key change.
                if (this._FOUNDER_ID != value)
                {
                    this.ReportPropertyChanging("FOUNDER_ID");
                    this._FOUNDER_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FOUNDER_ID");
                }
            }
        }
        private decimal _FOUNDER_ID;
    
        /// <summary>
        /// By name this belongs to the FOUNDER_UR_* set, but it is declared after FOUNDER_ID.
        /// Declaration order has no effect on serialization here. DataContractSerializer writes
        /// data members that have no Order alphabetically, and the mapping matches properties by
        /// name, not by position.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> FOUNDER_UR_OPF_CODE
        {
            get
            {
                return this._FOUNDER_UR_OPF_CODE;
            }
            set
            {
                this.ReportPropertyChanging("FOUNDER_UR_OPF_CODE");
                this._FOUNDER_UR_OPF_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FOUNDER_UR_OPF_CODE");
            }
        }
        private Nullable<decimal> _FOUNDER_UR_OPF_CODE;
    
        /// <summary>
        /// The attribute binds this property to the MESS_VELVAZO_ANNOUNCE_MEMB role of association
        /// MESS_VELVAZO_ANNOUNCE_FFK in Model1. The same two strings appear in both relationship
        /// properties below, so both resolve to one EntityReference. Changing a string in one place
        /// only would make them address different relationship ends.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model1", "MESS_VELVAZO_ANNOUNCE_FFK", "MESS_VELVAZO_ANNOUNCE_MEMB")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public MESS_VELVAZO_ANNOUNCE_MEMB MESS_VELVAZO_ANNOUNCE_MEMB
        {
            get
            {
                // This returns null when the member is not loaded and no related entity has been
                // set. Reading it does not load the member by itself unless the context loads it
                // lazily. Call Load on MESS_VELVAZO_ANNOUNCE_MEMBReference when the member must be
                // present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ANNOUNCE_FFK", "MESS_VELVAZO_ANNOUNCE_MEMB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ANNOUNCE_FFK", "MESS_VELVAZO_ANNOUNCE_MEMB").Value = value;
            }
        }
    
        /// <summary>
        /// Browsable(false) hides the reference from property grids and designers. DataMember
        /// serializes the reference together with the founder, so its EntityKey travels along and a
        /// deserialized founder still identifies its member even if the member object is absent.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MESS_VELVAZO_ANNOUNCE_MEMB> MESS_VELVAZO_ANNOUNCE_MEMBReference
        {
            get
            {
                // Returns the RelationshipManager's reference object for this role. The manager
                // creates it on the first request and returns the same instance afterwards, so a
                // caller can keep it and use IsLoaded or Load on it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ANNOUNCE_FFK", "MESS_VELVAZO_ANNOUNCE_MEMB");
            }
            set
            {
                // A null assignment is ignored, so it cannot clear or replace the reference
                // object. InitializeRelatedReference is meant for an entity that is not yet
                // attached, such as one just deserialized. After the entity is attached, change
                // the related member through MESS_VELVAZO_ANNOUNCE_MEMB instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ANNOUNCE_FFK", "MESS_VELVAZO_ANNOUNCE_MEMB", value);
                }
            }
        }
    }
}
