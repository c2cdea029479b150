// Stand-in for the Oracle ODP.NET client types (Oracle.DataAccess.Types), handing on to PostgreSQL:
// values read from PostgreSQL, wrapped as the Oracle types the callers cast to. default(T).IsNull is true.
using System;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    /// <summary>
    /// The structs and LOB classes keep a plain .NET value in memory, and a missing value or an
    /// unset flag means null.
    /// </summary>
    public struct OracleDecimal : INullable
    {
        public static readonly OracleDecimal Null = new OracleDecimal();
        private readonly bool hasValue;
        private readonly decimal value;

        public OracleDecimal(decimal value) { this.value = value; hasValue = true; }

        public bool IsNull { get { return !hasValue; } }
        /// <summary>
        /// Reading a null value throws InvalidCastException here, whereas ODP.NET throws
        /// OracleNullValueException.
        /// </summary>
        public decimal Value { get { if (!hasValue) throw new InvalidCastException("Value is null"); return value; } }
        public int ToInt32() { return decimal.ToInt32(Value); }
        public long ToInt64() { return decimal.ToInt64(Value); }
        public override string ToString() { return hasValue ? value.ToString(CultureInfo.CurrentCulture) : "null"; }

        public static bool GreaterThan(OracleDecimal value1, OracleDecimal value2) { return value1.Value > value2.Value; }

        public static implicit operator OracleDecimal(int value) { return new OracleDecimal(value); }
        public static implicit operator OracleDecimal(long value) { return new OracleDecimal(value); }
        public static implicit operator OracleDecimal(decimal value) { return new OracleDecimal(value); }
    }

    public struct OracleDate : INullable
    {
        public static readonly OracleDate Null = new OracleDate();
        private readonly bool hasValue;
        private readonly DateTime value;

        public OracleDate(DateTime value) { this.value = value; hasValue = true; }

        public bool IsNull { get { return !hasValue; } }
        public DateTime Value { get { if (!hasValue) throw new InvalidCastException("Value is null"); return value; } }
        public override string ToString() { return hasValue ? value.ToString(CultureInfo.CurrentCulture) : "null"; }
    }

    public struct OracleString : INullable
    {
        public static readonly OracleString Null = new OracleString();
        private readonly string value;

        public OracleString(string value) { this.value = value; }

        public bool IsNull { get { return value == null; } }
        public string Value { get { if (value == null) throw new InvalidCastException("Value is null"); return value; } }
        public override string ToString() { return value ?? "null"; }
    }

    public sealed class OracleClob : IDisposable, INullable
    {
        private readonly StringBuilder text;

        /// <summary>
        /// The connection is ignored and the text stays in memory, whereas ODP.NET creates a
        /// temporary LOB on the server.
        /// </summary>
        public OracleClob(OracleConnection connection) { text = new StringBuilder(); }

        internal OracleClob(string value) { text = value == null ? null : new StringBuilder(value); }

        public bool IsNull { get { return text == null; } }
        public bool IsEmpty { get { return text == null || text.Length == 0; } }
        public string Value { get { return text == null ? null : text.ToString(); } }
        public void Write(char[] buffer, int offset, int count) { text.Append(buffer, offset, count); }
        /// <summary>
        /// Disposing frees nothing here, unlike ODP.NET, which releases the LOB.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class OracleBlob : IDisposable, INullable
    {
        private readonly byte[] value;

        internal OracleBlob(byte[] value) { this.value = value; }

        public bool IsNull { get { return value == null; } }
        public byte[] Value { get { return value; } }
        public void Dispose() { }
    }

    public sealed class OracleRefCursor : IDisposable
    {
        private readonly OracleDataReader rows;

        internal OracleRefCursor(OracleDataReader rows) { this.rows = rows; }

        public OracleDataReader GetDataReader() { return rows.Reset(); }
        public void Dispose() { }
    }
}
