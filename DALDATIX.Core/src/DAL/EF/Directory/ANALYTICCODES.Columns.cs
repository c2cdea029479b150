/*
 * Entity Framework scalar properties for four columns, each stored in a private backing field.
 * Every setter calls ReportPropertyChanging before the write and ReportPropertyChanged after it,
 * passing the property name, so the object context records the column as modified. That name
 * string must match the property exactly, or the notifications refer to a property that does not
 * exist. DataMember includes each value in data-contract serialization.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DALDATIX.Core.DAL.EF.Directory
{
    /// <summary>
    /// Columns of ANALYTICCODES that DirectoryService reads: the directory data code, the order of
    /// the value, its start date and the PIS-page copy flag.
    /// </summary>
    public partial class ANALYTICCODES
    {
        /// <summary>
        /// IsNullable=false matches the non-nullable decimal type; the other three columns are
        /// nullable and can hold null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal DATACODE
        {
            get { return _DATACODE; }
            set
            {
                ReportPropertyChanging("DATACODE");
                // The new value passes through StructuralObject.SetValidValue and is assigned
                // between the two notifications, so change tracking sees both the old and the new
                // value.
                _DATACODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATACODE");
            }
        }
        private decimal _DATACODE;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<decimal> VALUE_INDEX
        {
            get { return _VALUE_INDEX; }
            set
            {
                ReportPropertyChanging("VALUE_INDEX");
                _VALUE_INDEX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALUE_INDEX");
            }
        }
        private Nullable<decimal> _VALUE_INDEX;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<DateTime> START_DATE
        {
            get { return _START_DATE; }
            set
            {
                ReportPropertyChanging("START_DATE");
                _START_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("START_DATE");
            }
        }
        private Nullable<DateTime> _START_DATE;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<decimal> COPY_FROM_PIS_PAGE
        {
            get { return _COPY_FROM_PIS_PAGE; }
            set
            {
                ReportPropertyChanging("COPY_FROM_PIS_PAGE");
                _COPY_FROM_PIS_PAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COPY_FROM_PIS_PAGE");
            }
        }
        private Nullable<decimal> _COPY_FROM_PIS_PAGE;
    }
}
