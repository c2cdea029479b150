/*
 * Represents one IMP_MESSINFO row of the Entity Framework model Model6 as a change-tracked object.
 * The assembly attribute in this region declares the association IMP_REFER_OFK, with this type on
 * the One end and IMP_REFER on the Many end; its final true marks it as a foreign-key association.
 * Every scalar setter runs a Changing hook, reports the change, writes the field, reports again
 * and then runs a Changed hook, so a tracking ObjectContext records the edit. LOG_ID is the key
 * and the only non-nullable column. The IMP_REFER collection has no backing field and is fetched
 * from the relationship manager that the EntityObject base supplies.
 */
#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Model6", "IMP_REFER_OFK", "IMP_MESSINFO", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.DAL.EF.IMP_MESSINFO), "IMP_REFER", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DALDATIX.Core.DAL.EF.IMP_REFER), true)]

#endregion

namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model6", Name="IMP_MESSINFO")]
    public partial class IMP_MESSINFO : EntityObject
    {
        /// <summary>
        /// Create a new IMP_MESSINFO object.
        /// </summary>
        /// <param name="lOG_ID">Initial value of the LOG_ID property.</param>
        public static IMP_MESSINFO CreateIMP_MESSINFO(decimal lOG_ID)
        {
            // The factory sets only the non-nullable key, so every other property of the returned
            // object is null and it belongs to no context until added. With lOG_ID equal to 0, the
            // LOG_ID setter finds the field already 0 and skips its body, so no hooks or
            // notifications fire; for a new, detached object nothing depends on them.
            IMP_MESSINFO iMP_MESSINFO = new IMP_MESSINFO();
            iMP_MESSINFO.LOG_ID = lOG_ID;
            return iMP_MESSINFO;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public decimal LOG_ID
        {
            get
            {
                return _LOG_ID;
            }
            set
            {
                // The equality guard makes assigning the current key value a no-op, with no hooks
                // and no change reports. Without it, reassigning the same value on an attached
                // entity would still pass through ReportPropertyChanging, which can reject changes
                // to key properties of an entity the context already tracks.
                if (_LOG_ID != value)
                {
                    // The hook receives the incoming value before anything is written. It is a
                    // partial method, and under the language's rules the call is dropped when no
                    // part of the class gives it a body, so it costs nothing by default.
                    LOG_IDChanging(value);
                    // ReportPropertyChanging must run before the field write so the change tracker
                    // can capture the original value. ReportPropertyChanged after the write lets
                    // the tracker mark the property modified and raise PropertyChanged.
                    ReportPropertyChanging("LOG_ID");
                    // For a non-nullable decimal, SetValidValue returns the value unchanged; no
                    // range or scale check happens here.
                    _LOG_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LOG_ID");
                    // The Changed hook runs last, after the tracker has been told, so an
                    // implementation already sees the new value in the field.
                    LOG_IDChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key; it is 0 until the factory or the setter assigns a different value.
        /// </summary>
        private decimal _LOG_ID;
        /// <summary>
        /// Signatures of the optional hooks the setter calls; a declaration without a body compiles
        /// to nothing.
        /// </summary>
        partial void LOG_IDChanging(decimal value);
        partial void LOG_IDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> MESS_OPER_STATUS
        {
            get
            {
                return _MESS_OPER_STATUS;
            }
            set
            {
                // Unlike LOG_ID, non-key setters have no equality check. Assigning the value the
                // property already holds still runs both hooks and sends both change reports.
                MESS_OPER_STATUSChanging(value);
                ReportPropertyChanging("MESS_OPER_STATUS");
                // For Nullable<decimal>, SetValidValue returns the value unchanged, null included,
                // which matches IsNullable=true on the attribute.
                _MESS_OPER_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_OPER_STATUS");
                MESS_OPER_STATUSChanged();
            }
        }
        /// <summary>
        /// Stays null until assigned; null stands for an empty column of this nullable property.
        /// </summary>
        private Nullable<decimal> _MESS_OPER_STATUS;
        partial void MESS_OPER_STATUSChanging(Nullable<decimal> value);
        partial void MESS_OPER_STATUSChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> MESS_REASON_CODE
        {
            get
            {
                return _MESS_REASON_CODE;
            }
            set
            {
                MESS_REASON_CODEChanging(value);
                // The text passed to ReportPropertyChanging and ReportPropertyChanged must equal
                // the property name in the model, because the tracker looks the member up by this
                // string. Renaming the property without changing both strings fails only at run
                // time.
                ReportPropertyChanging("MESS_REASON_CODE");
                _MESS_REASON_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_REASON_CODE");
                MESS_REASON_CODEChanged();
            }
        }
        private Nullable<decimal> _MESS_REASON_CODE;
        partial void MESS_REASON_CODEChanging(Nullable<decimal> value);
        partial void MESS_REASON_CODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> MESS_SUSPIC_CODE
        {
            get
            {
                return _MESS_SUSPIC_CODE;
            }
            set
            {
                // The Changing hook gets the new value while the field still holds the old one, so
                // an implementation can compare the two. It cannot cancel the assignment except by
                // throwing, which stops the setter before the write.
                MESS_SUSPIC_CODEChanging(value);
                ReportPropertyChanging("MESS_SUSPIC_CODE");
                _MESS_SUSPIC_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_SUSPIC_CODE");
                MESS_SUSPIC_CODEChanged();
            }
        }
        private Nullable<decimal> _MESS_SUSPIC_CODE;
        partial void MESS_SUSPIC_CODEChanging(Nullable<decimal> value);
        partial void MESS_SUSPIC_CODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OPER_NUMBER
        {
            get
            {
                return _OPER_NUMBER;
            }
            set
            {
                OPER_NUMBERChanging(value);
                ReportPropertyChanging("OPER_NUMBER");
                // The second argument true tells SetValidValue the property is nullable, so null
                // is stored as is; it throws a ConstraintException for null only when that flag is
                // false. No trimming or length check happens here.
                _OPER_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_NUMBER");
                OPER_NUMBERChanged();
            }
        }
        private string _OPER_NUMBER;
        partial void OPER_NUMBERChanging(string value);
        partial void OPER_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_IDVIEW
        {
            get
            {
                return _OPER_IDVIEW;
            }
            set
            {
                OPER_IDVIEWChanging(value);
                ReportPropertyChanging("OPER_IDVIEW");
                _OPER_IDVIEW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDVIEW");
                OPER_IDVIEWChanged();
            }
        }
        private Nullable<decimal> _OPER_IDVIEW;
        partial void OPER_IDVIEWChanging(Nullable<decimal> value);
        partial void OPER_IDVIEWChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_IDTYPE
        {
            get
            {
                return _OPER_IDTYPE;
            }
            set
            {
                OPER_IDTYPEChanging(value);
                ReportPropertyChanging("OPER_IDTYPE");
                _OPER_IDTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_IDTYPE");
                OPER_IDTYPEChanged();
            }
        }
        private Nullable<decimal> _OPER_IDTYPE;
        partial void OPER_IDTYPEChanging(Nullable<decimal> value);
        partial void OPER_IDTYPEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_MEMBERS_COUNT
        {
            // Only nullability is enforced. A negative or fractional count such as -2.5 is
            // accepted and stored unchanged.
            get
            {
                return _OPER_MEMBERS_COUNT;
            }
            set
            {
                OPER_MEMBERS_COUNTChanging(value);
                ReportPropertyChanging("OPER_MEMBERS_COUNT");
                _OPER_MEMBERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_MEMBERS_COUNT");
                OPER_MEMBERS_COUNTChanged();
            }
        }
        private Nullable<decimal> _OPER_MEMBERS_COUNT;
        partial void OPER_MEMBERS_COUNTChanging(Nullable<decimal> value);
        partial void OPER_MEMBERS_COUNTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_CURRENCY_CODE
        {
            get
            {
                return _OPER_CURRENCY_CODE;
            }
            set
            {
                OPER_CURRENCY_CODEChanging(value);
                ReportPropertyChanging("OPER_CURRENCY_CODE");
                _OPER_CURRENCY_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_CODE");
                OPER_CURRENCY_CODEChanged();
            }
        }
        private Nullable<decimal> _OPER_CURRENCY_CODE;
        partial void OPER_CURRENCY_CODEChanging(Nullable<decimal> value);
        partial void OPER_CURRENCY_CODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_CURRENCY_AMOUNT
        {
            get
            {
                return _OPER_CURRENCY_AMOUNT;
            }
            set
            {
                OPER_CURRENCY_AMOUNTChanging(value);
                ReportPropertyChanging("OPER_CURRENCY_AMOUNT");
                // OPER_CURRENCY_AMOUNT and OPER_TENGE_AMOUNT are independent fields. Nothing here
                // derives one from the other, so setting one leaves the other as it was.
                _OPER_CURRENCY_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_CURRENCY_AMOUNT");
                OPER_CURRENCY_AMOUNTChanged();
            }
        }
        private Nullable<decimal> _OPER_CURRENCY_AMOUNT;
        partial void OPER_CURRENCY_AMOUNTChanging(Nullable<decimal> value);
        partial void OPER_CURRENCY_AMOUNTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_TENGE_AMOUNT
        {
            get
            {
                return _OPER_TENGE_AMOUNT;
            }
            set
            {
                OPER_TENGE_AMOUNTChanging(value);
                ReportPropertyChanging("OPER_TENGE_AMOUNT");
                _OPER_TENGE_AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TENGE_AMOUNT");
                OPER_TENGE_AMOUNTChanged();
            }
        }
        private Nullable<decimal> _OPER_TENGE_AMOUNT;
        partial void OPER_TENGE_AMOUNTChanging(Nullable<decimal> value);
        partial void OPER_TENGE_AMOUNTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OPER_REASON
        {
            get
            {
                return _OPER_REASON;
            }
            set
            {
                OPER_REASONChanging(value);
                ReportPropertyChanging("OPER_REASON");
                _OPER_REASON = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_REASON");
                OPER_REASONChanged();
            }
        }
        private string _OPER_REASON;
        partial void OPER_REASONChanging(string value);
        partial void OPER_REASONChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> OPER_DOC_DATE
        {
            get
            {
                return _OPER_DOC_DATE;
            }
            set
            {
                OPER_DOC_DATEChanging(value);
                ReportPropertyChanging("OPER_DOC_DATE");
                // For Nullable<DateTime>, SetValidValue returns the value unchanged, so the
                // DateTime is kept with its Kind; no conversion to or from UTC happens in this
                // class.
                _OPER_DOC_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_DOC_DATE");
                OPER_DOC_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _OPER_DOC_DATE;
        partial void OPER_DOC_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OPER_DOC_DATEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OPER_DOC_NUMBER
        {
            get
            {
                return _OPER_DOC_NUMBER;
            }
            set
            {
                OPER_DOC_NUMBERChanging(value);
                ReportPropertyChanging("OPER_DOC_NUMBER");
                // Being a string, the value keeps its exact text, so "007" stays "007", unlike the
                // decimal-typed codes, where leading zeros do not survive.
                _OPER_DOC_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOC_NUMBER");
                OPER_DOC_NUMBERChanged();
            }
        }
        private string _OPER_DOC_NUMBER;
        partial void OPER_DOC_NUMBERChanging(string value);
        partial void OPER_DOC_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_SUSP_FIRST
        {
            get
            {
                return _OPER_SUSP_FIRST;
            }
            set
            {
                OPER_SUSP_FIRSTChanging(value);
                ReportPropertyChanging("OPER_SUSP_FIRST");
                // OPER_SUSP_FIRST, OPER_SUSP_SECOND and OPER_SUSP_THIRD are separate fields with
                // no rule linking them. All three may hold the same value, and FIRST may be null
                // while THIRD is set.
                _OPER_SUSP_FIRST = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_FIRST");
                OPER_SUSP_FIRSTChanged();
            }
        }
        private Nullable<decimal> _OPER_SUSP_FIRST;
        partial void OPER_SUSP_FIRSTChanging(Nullable<decimal> value);
        partial void OPER_SUSP_FIRSTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_SUSP_SECOND
        {
            get
            {
                return _OPER_SUSP_SECOND;
            }
            set
            {
                OPER_SUSP_SECONDChanging(value);
                ReportPropertyChanging("OPER_SUSP_SECOND");
                _OPER_SUSP_SECOND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_SECOND");
                OPER_SUSP_SECONDChanged();
            }
        }
        private Nullable<decimal> _OPER_SUSP_SECOND;
        partial void OPER_SUSP_SECONDChanging(Nullable<decimal> value);
        partial void OPER_SUSP_SECONDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_SUSP_THIRD
        {
            get
            {
                return _OPER_SUSP_THIRD;
            }
            set
            {
                OPER_SUSP_THIRDChanging(value);
                ReportPropertyChanging("OPER_SUSP_THIRD");
                _OPER_SUSP_THIRD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_SUSP_THIRD");
                OPER_SUSP_THIRDChanged();
            }
        }
        private Nullable<decimal> _OPER_SUSP_THIRD;
        partial void OPER_SUSP_THIRDChanging(Nullable<decimal> value);
        partial void OPER_SUSP_THIRDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OPER_DIFFICULTIES
        {
            get
            {
                return _OPER_DIFFICULTIES;
            }
            set
            {
                OPER_DIFFICULTIESChanging(value);
                ReportPropertyChanging("OPER_DIFFICULTIES");
                // Free text is stored as given. An empty string stays an empty string rather than
                // becoming null.
                _OPER_DIFFICULTIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DIFFICULTIES");
                OPER_DIFFICULTIESChanged();
            }
        }
        private string _OPER_DIFFICULTIES;
        partial void OPER_DIFFICULTIESChanging(string value);
        partial void OPER_DIFFICULTIESChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OPER_DOPINFO
        {
            get
            {
                return _OPER_DOPINFO;
            }
            set
            {
                OPER_DOPINFOChanging(value);
                ReportPropertyChanging("OPER_DOPINFO");
                // Same handling as OPER_DIFFICULTIES: null allowed, text neither trimmed nor
                // checked.
                _OPER_DOPINFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_DOPINFO");
                OPER_DOPINFOChanged();
            }
        }
        private string _OPER_DOPINFO;
        partial void OPER_DOPINFOChanging(string value);
        partial void OPER_DOPINFOChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_ISNOTIDTYPED
        {
            get
            {
                return _OPER_ISNOTIDTYPED;
            }
            set
            {
                OPER_ISNOTIDTYPEDChanging(value);
                ReportPropertyChanging("OPER_ISNOTIDTYPED");
                // The type is decimal, not bool, and nothing limits the value to 0 or 1; 2 or -1
                // would be stored as given.
                _OPER_ISNOTIDTYPED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_ISNOTIDTYPED");
                OPER_ISNOTIDTYPEDChanged();
            }
        }
        private Nullable<decimal> _OPER_ISNOTIDTYPED;
        partial void OPER_ISNOTIDTYPEDChanging(Nullable<decimal> value);
        partial void OPER_ISNOTIDTYPEDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> OPER_TRANS_DATE
        {
            get
            {
                return _OPER_TRANS_DATE;
            }
            set
            {
                OPER_TRANS_DATEChanging(value);
                ReportPropertyChanging("OPER_TRANS_DATE");
                // OPER_TRANS_DATE and MESS_TRANS_DATE are separate columns, and no code here
                // copies one into the other.
                _OPER_TRANS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_TRANS_DATE");
                OPER_TRANS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _OPER_TRANS_DATE;
        partial void OPER_TRANS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void OPER_TRANS_DATEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_MERCH_TYPES
        {
            get
            {
                return _OPER_MERCH_TYPES;
            }
            set
            {
                OPER_MERCH_TYPESChanging(value);
                ReportPropertyChanging("OPER_MERCH_TYPES");
                _OPER_MERCH_TYPES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_MERCH_TYPES");
                OPER_MERCH_TYPESChanged();
            }
        }
        private Nullable<decimal> _OPER_MERCH_TYPES;
        partial void OPER_MERCH_TYPESChanging(Nullable<decimal> value);
        partial void OPER_MERCH_TYPESChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OPER_MERCH_REGINFO
        {
            get
            {
                return _OPER_MERCH_REGINFO;
            }
            set
            {
                OPER_MERCH_REGINFOChanging(value);
                ReportPropertyChanging("OPER_MERCH_REGINFO");
                _OPER_MERCH_REGINFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPER_MERCH_REGINFO");
                OPER_MERCH_REGINFOChanged();
            }
        }
        private string _OPER_MERCH_REGINFO;
        partial void OPER_MERCH_REGINFOChanging(string value);
        partial void OPER_MERCH_REGINFOChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> OPER_REFERS_COUNT
        {
            get
            {
                return _OPER_REFERS_COUNT;
            }
            set
            {
                OPER_REFERS_COUNTChanging(value);
                ReportPropertyChanging("OPER_REFERS_COUNT");
                // This count is stored independently of the IMP_REFER collection. Nothing here
                // updates it when related rows are added or removed, so with three related rows it
                // may still hold null or any other number.
                _OPER_REFERS_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OPER_REFERS_COUNT");
                OPER_REFERS_COUNTChanged();
            }
        }
        private Nullable<decimal> _OPER_REFERS_COUNT;
        partial void OPER_REFERS_COUNTChanging(Nullable<decimal> value);
        partial void OPER_REFERS_COUNTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> MESS_TRANS_DATE
        {
            get
            {
                return _MESS_TRANS_DATE;
            }
            set
            {
                MESS_TRANS_DATEChanging(value);
                ReportPropertyChanging("MESS_TRANS_DATE");
                // Same pass-through for Nullable<DateTime> as in OPER_DOC_DATE; the value is not
                // compared with OPER_TRANS_DATE.
                _MESS_TRANS_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESS_TRANS_DATE");
                MESS_TRANS_DATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _MESS_TRANS_DATE;
        partial void MESS_TRANS_DATEChanging(Nullable<global::System.DateTime> value);
        partial void MESS_TRANS_DATEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model6", "IMP_REFER_OFK", "IMP_REFER")]
        public EntityCollection<IMP_REFER> IMP_REFER
        {
            get
            {
                // XML and SOAP serialization skip this property, but data contract serialization
                // includes it, and IsReference=true on the class lets the parent and child objects
                // refer to each other without endless nesting. The collection holds only related
                // IMP_REFER objects already in the context unless the context loads more, for
                // example through Load() on it. "Model6.IMP_REFER_OFK" and "IMP_REFER" must match
                // the association and role names in the assembly attribute, and a mismatch
                // surfaces only at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IMP_REFER>("Model6.IMP_REFER_OFK", "IMP_REFER");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays. A non-null
                // collection goes to InitializeRelatedCollection, the path used when a serializer
                // rebuilds the object with a collection it created.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IMP_REFER>("Model6.IMP_REFER_OFK", "IMP_REFER", value);
                }
            }
        }
    }
}
