// Stand-in for the Oracle ODP.NET client (OracleParameter, OracleParameterCollection), handing on to PostgreSQL.
// Parameters bind by position. An OUT value is a .NET value when DbType was set, otherwise an Oracle type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;
using NpgsqlTypes;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleParameter : DbParameter
    {
        private DbType dbType = DbType.String;
        private bool dbTypeSet;

        public OracleParameter() { OracleDbType = OracleDbType.Varchar2; Direction = ParameterDirection.Input; }

        public OracleParameter(string parameterName, OracleDbType type) : this()
        {
            ParameterName = parameterName;
            OracleDbType = type;
        }

        public OracleParameter(string parameterName, OracleDbType type, int size) : this(parameterName, type)
        {
            Size = size;
        }

        public OracleParameter(string parameterName, OracleDbType type, ParameterDirection direction) : this(parameterName, type)
        {
            Direction = direction;
        }

        public OracleParameter(string parameterName, OracleDbType type, object obj, ParameterDirection direction) : this(parameterName, type, direction)
        {
            Value = obj;
        }

        public OracleDbType OracleDbType { get; set; }

        public override DbType DbType
        {
            get { return dbType; }
            // Setting DbType here leaves OracleDbType unchanged, so ToDb still picks the
            // PostgreSQL type from OracleDbType; ODP.NET infers a matching OracleDbType when
            // DbType is set.
            set { dbType = value; dbTypeSet = true; }
        }

        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        /// <summary>
        /// No type is inferred from the value, so a parameter built without a type keeps Varchar2
        /// and, for example, an int value of 5 goes to PostgreSQL as the varchar "5"; ODP.NET
        /// infers OracleDbType from Value when none was set.
        /// </summary>
        public override object Value { get; set; }

        /// <summary>
        /// Only the flag is cleared, so the DbType getter still returns the last value set, where
        /// ODP.NET resets DbType to its default.
        /// </summary>
        public override void ResetDbType() { dbTypeSet = false; }

        internal bool IsOutput { get { return Direction != ParameterDirection.Input; } }
        internal bool IsInput { get { return Direction == ParameterDirection.Input || Direction == ParameterDirection.InputOutput; } }

        /// <summary>The value handed to PostgreSQL, with its type.</summary>
        internal NpgsqlDbType ToDb(out object value)
        {
            var v = Value;
            if (v is OracleClob) v = ((OracleClob)v).IsNull ? null : ((OracleClob)v).Value;
            else if (v is OracleBlob) v = ((OracleBlob)v).IsNull ? null : ((OracleBlob)v).Value;
            else if (v is INullable && ((INullable)v).IsNull) v = null;
            else if (v is OracleDecimal) v = ((OracleDecimal)v).Value;
            else if (v is OracleString) v = ((OracleString)v).Value;
            else if (v is OracleDate) v = ((OracleDate)v).Value;
            else if (v is Enum) v = Convert.ToInt64(v);
            var inv = CultureInfo.InvariantCulture;
            var isNull = v == null || v is DBNull || "".Equals(v); // to Oracle an empty string is NULL
            value = DBNull.Value;
            switch (OracleDbType)
            {
                case OracleDbType.Int16: if (!isNull) value = Convert.ToInt16(v, inv); return NpgsqlDbType.Smallint;
                case OracleDbType.Int32: if (!isNull) value = Convert.ToInt32(v, inv); return NpgsqlDbType.Integer;
                case OracleDbType.Int64: if (!isNull) value = Convert.ToInt64(v, inv); return NpgsqlDbType.Bigint;
                case OracleDbType.Single: if (!isNull) value = Convert.ToSingle(v, inv); return NpgsqlDbType.Real;
                case OracleDbType.Double: if (!isNull) value = Convert.ToDouble(v, inv); return NpgsqlDbType.Double;
                case OracleDbType.Decimal: if (!isNull) value = Convert.ToDecimal(v, inv); return NpgsqlDbType.Numeric;
                case OracleDbType.Date: if (!isNull) value = Convert.ToDateTime(v, inv); return NpgsqlDbType.Timestamp;
                case OracleDbType.Blob: if (!isNull) value = (byte[])v; return NpgsqlDbType.Bytea;
                case OracleDbType.Clob:
                case OracleDbType.Long: if (!isNull) value = Convert.ToString(v, inv); return NpgsqlDbType.Text;
                case OracleDbType.RefCursor: if (!isNull) value = Convert.ToString(v, inv); return NpgsqlDbType.Refcursor;
                default: if (!isNull) value = Convert.ToString(v, inv); return NpgsqlDbType.Varchar;
            }
        }

        /// <summary>Sets the OUT value read back from PostgreSQL.</summary>
        internal void SetFromDb(object v)
        {
            var isNull = v == null || v is DBNull;
            if (dbTypeSet)
            {
                Value = isNull ? DBNull.Value : ToDbType(v);
                return;
            }
            switch (OracleDbType)
            {
                case OracleDbType.Varchar2:
                case OracleDbType.NVarchar2:
                case OracleDbType.Long: Value = isNull ? OracleString.Null : new OracleString(Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                case OracleDbType.Date: Value = isNull ? OracleDate.Null : new OracleDate(Convert.ToDateTime(v)); break;
                case OracleDbType.Clob: Value = new OracleClob(isNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                case OracleDbType.Blob: Value = new OracleBlob(isNull ? null : (byte[])v); break;
                case OracleDbType.RefCursor: Value = v; break; // set by the command as an OracleRefCursor
                default: Value = isNull ? OracleDecimal.Null : new OracleDecimal(Convert.ToDecimal(v, CultureInfo.InvariantCulture)); break;
            }
        }

        private object ToDbType(object v)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (dbType)
            {
                case DbType.Byte: return Convert.ToByte(v, inv);
                case DbType.Boolean: return Convert.ToBoolean(v, inv);
                case DbType.Int16: return Convert.ToInt16(v, inv);
                case DbType.Int32: return Convert.ToInt32(v, inv);
                case DbType.Int64: return Convert.ToInt64(v, inv);
                case DbType.Single: return Convert.ToSingle(v, inv);
                case DbType.Double: return Convert.ToDouble(v, inv);
                case DbType.Decimal:
                case DbType.VarNumeric: return Convert.ToDecimal(v, inv);
                case DbType.Date:
                case DbType.DateTime: return Convert.ToDateTime(v, inv);
                case DbType.Binary: return v;
                default: return v is byte[] ? v : Convert.ToString(v, inv);
            }
        }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public new OracleParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        public new OracleParameter this[string name] { get { return items[IndexOfExisting(name)]; } set { items[IndexOfExisting(name)] = value; } }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }

        public override int Add(object value) { items.Add((OracleParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OracleParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OracleParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (OracleParameter)value); }
        public override void Remove(object value) { items.Remove(value as OracleParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOfExisting(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { this[parameterName] = (OracleParameter)value; }

        private int IndexOfExisting(string name)
        {
            var i = IndexOf(name);
            if (i < 0) throw new IndexOutOfRangeException("Parameter not found: " + name);
            return i;
        }
    }
}
