// Stand-in for the Oracle ODP.NET client (OracleDataReader), handing on to PostgreSQL: the rows read from Npgsql
// are held in memory; numbers come back as decimal (Oracle NUMBER), column names match case-insensitively.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly string[] names;
        private readonly Type[] types;
        private readonly List<object[]> rows;
        private int position = -1;
        private bool closed;

        internal OracleDataReader(DbDataReader source)
        {
            rows = new List<object[]>();
            if (source == null || source.FieldCount == 0)
            {
                names = new string[0];
                types = new Type[0];
                return;
            }
            names = new string[source.FieldCount];
            types = new Type[source.FieldCount];
            for (var i = 0; i < names.Length; i++)
            {
                // Every column name is folded to upper case, including quoted mixed-case
                // identifiers, which Oracle returns with their case kept.
                names[i] = source.GetName(i).ToUpperInvariant();
                // Every numeric column, floating-point ones included, is reported and returned as
                // decimal; ODP.NET gives decimal only for NUMBER and gives float or double for
                // BINARY_FLOAT and BINARY_DOUBLE.
                types[i] = IsNumber(source.GetFieldType(i)) ? typeof(decimal) : source.GetFieldType(i);
            }
            while (source.Read())
            {
                var row = new object[names.Length];
                source.GetValues(row);
                for (var i = 0; i < row.Length; i++)
                    if (types[i] == typeof(decimal) && !(row[i] is DBNull)) row[i] = Convert.ToDecimal(row[i], CultureInfo.InvariantCulture);
                rows.Add(row);
            }
        }

        private OracleDataReader(string[] names, Type[] types, List<object[]> rows)
        {
            this.names = names;
            this.types = types;
            this.rows = rows;
        }

        /// <summary>A new reader over the same rows whose columns have the given CLR types (and names, where given).</summary>
        internal OracleDataReader Shape(Type[] clrTypes, string[] newNames)
        {
            var shaped = new List<object[]>();
            foreach (var row in rows)
                shaped.Add(row.Select((v, i) => v is DBNull || i >= clrTypes.Length ? v : To(clrTypes[i], v)).ToArray());
            return new OracleDataReader(newNames ?? names, names.Select((n, i) => i < clrTypes.Length ? clrTypes[i] : types[i]).ToArray(), shaped);
        }

        private static object To(Type type, object v)
        {
            if (type.IsInstanceOfType(v)) return v;
            if (type == typeof(Guid)) return new Guid(Convert.ToString(v, CultureInfo.InvariantCulture));
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        /// <summary>A new reader over the same rows, before the first.</summary>
        internal OracleDataReader Reset() { return new OracleDataReader(names, types, rows); }

        private static bool IsNumber(Type t)
        {
            return t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal)
                || t == typeof(float) || t == typeof(double) || t == typeof(byte);
        }

        private object[] Row
        {
            get
            {
                if (closed || position < 0 || position >= rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
                return rows[position];
            }
        }

        public override bool Read()
        {
            if (closed) throw new InvalidOperationException("Invalid operation. The OracleDataReader is closed");
            if (position < rows.Count) position++;
            return position < rows.Count;
        }

        /// <summary>
        /// This is always false, because a reader here holds a single result, whereas ODP.NET moves
        /// on to the next REF CURSOR result set when a command returns several.
        /// </summary>
        public override bool NextResult() { return false; }
        public override void Close() { closed = true; }
        public override bool IsClosed { get { return closed; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override int FieldCount { get { return names.Length; } }
        public override int Depth { get { return 0; } }
        public override int RecordsAffected { get { return -1; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override string GetName(int ordinal) { return names[ordinal]; }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return types[ordinal].Name; }

        public override int GetOrdinal(string name)
        {
            var i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }

        public override object GetValue(int ordinal) { return Row[ordinal]; }
        public override bool IsDBNull(int ordinal) { return Row[ordinal] is DBNull; }

        public override int GetValues(object[] values)
        {
            var n = Math.Min(values.Length, names.Length);
            Array.Copy(Row, values, n);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])GetValue(ordinal);
            if (buffer == null) return data.Length;
            var n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var data = GetString(ordinal);
            if (buffer == null) return data.Length;
            var n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public OracleDecimal GetOracleDecimal(int i) { return IsDBNull(i) ? OracleDecimal.Null : new OracleDecimal(GetDecimal(i)); }
        public OracleDate GetOracleDate(int i) { return IsDBNull(i) ? OracleDate.Null : new OracleDate(GetDateTime(i)); }
        public OracleString GetOracleString(int i) { return IsDBNull(i) ? OracleString.Null : new OracleString(GetString(i)); }
    }
}
