/*
 * Defines an Entity Framework change-tracked entity with a two-part key (VERSION and ANALYTICCODE)
 * and three nullable decimal columns. Every setter wraps its assignment in ReportPropertyChanging
 * and ReportPropertyChanged, so an attached ObjectContext such as FM1MessagesContext records the
 * change before SaveChanges. Only the two key setters skip assignments of an equal value.
 */
namespace DALDATIX.Core.DAL.EF.FM1
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Binds the class to the ANALYTICTYPES_REPORT_DEPEND entity type of the FM1MessagesModel
    /// conceptual model. IsReference=true makes the data contract serializer keep shared instances
    /// as references rather than copies.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FM1MessagesModel", Name="ANALYTICTYPES_REPORT_DEPEND")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ANALYTICTYPES_REPORT_DEPEND : EntityObject
    {
        /// <summary>
        /// Sets only the two non-nullable key properties and leaves the three nullable ones null.
        /// The fields start at null and 0, so passing a null vERSION or an aNALYTICCODE of 0 fails
        /// the setter's inequality check, and no notification or validation runs for that value.
        /// </summary>
        public static ANALYTICTYPES_REPORT_DEPEND CreateANALYTICTYPES_REPORT_DEPEND(string vERSION, decimal aNALYTICCODE)
        {
            return new ANALYTICTYPES_REPORT_DEPEND()
            {
                VERSION = vERSION,
                ANALYTICCODE = aNALYTICCODE
            };
        }

        private string _VERSION;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string VERSION
        {
            get
            {
                return _VERSION;
            }
            set
            {
                // Assigning the value already held does nothing, so an unchanged key raises no
                // change notification. The non-key setters below have no such check and report
                // every assignment, even of an equal value.
                if (_VERSION != value)
                {
                    ReportPropertyChanging("VERSION");
                    // Passing false marks the string as non-nullable, so a null that reaches this
                    // call throws a ConstraintException instead of being stored.
                    _VERSION = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("VERSION");
                }
            }
        }

        private global::System.Nullable<decimal> _ANALYTICTYPE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> ANALYTICTYPE
        {
            get
            {
                return _ANALYTICTYPE;
            }
            set
            {
                ReportPropertyChanging("ANALYTICTYPE");
                _ANALYTICTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ANALYTICTYPE");
            }
        }
    
        private decimal _ANALYTICCODE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ANALYTICCODE
        {
            get
            {
                return _ANALYTICCODE;
            }
            set
            {
                if (_ANALYTICCODE != value)
                {
                    ReportPropertyChanging("ANALYTICCODE");
                    _ANALYTICCODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ANALYTICCODE");
                }
            }
        }
    
        private global::System.Nullable<decimal> _REPORTCODE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> REPORTCODE
        {
            get
            {
                return _REPORTCODE;
            }
            set
            {
                ReportPropertyChanging("REPORTCODE");
                _REPORTCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REPORTCODE");
            }
        }
    
        private global::System.Nullable<decimal> _REPORTTYPE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> REPORTTYPE
        {
            get
            {
                return _REPORTTYPE;
            }
            set
            {
                ReportPropertyChanging("REPORTTYPE");
                _REPORTTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REPORTTYPE");
            }
        }
    }
}
