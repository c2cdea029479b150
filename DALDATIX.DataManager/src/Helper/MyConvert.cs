/*
 * Extension helpers that turn loose objects and OracleDataReader columns into nullable .NET
 * values. The object overloads go through text or Convert and return null for anything they can't
 * parse. The reader overloads read the Oracle-typed value and return null, empty or a fallback for
 * missing data. They report values too large for the target type through a ref overflow flag that
 * is only ever set to true, so one flag can collect the result for a whole row.
 */
using System;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace DALDATIX.DataManager.Helper
{
    static class MyConvert
    {
        /// <summary>
        /// Works through the text form: null and DBNull both become empty text and give null, "42"
        /// gives 42 and "4.2" gives null.
        /// </summary>
        internal static int? ToInt32(this object value)
        {
            int result;

            return int.TryParse(Convert.ToString(value), out result) ? (int?)result : null;
        }

        internal static long? ToInt64(this object value)
        {
            long result;

            return long.TryParse(Convert.ToString(value), out result) ? (long?) result : null;
        }

        /// <summary>
        /// DBNull gives null and any conversion failure is swallowed into null, but a plain null
        /// goes to Convert.ToDateTime, which returns DateTime.MinValue.
        /// </summary>
        internal static DateTime? ToDateTime(this object value)
        {
            try
            {
                return value != DBNull.Value ? (DateTime?)Convert.ToDateTime(value) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Only the integer 1 maps to true; any other integer, such as 0 or 2, maps to false, and
        /// non-numeric text maps to null.
        /// </summary>
        internal static bool? ToBoolean(this object value)
        {
            int result;
            return int.TryParse(Convert.ToString(value), out result) ? (result == 1) : (bool?) null;
        }

        internal static int? ToInt32(this OracleDataReader reader, int index, ref bool overflow)
        {
            if (reader.IsDBNull(index))
                return null;

            var d = reader.GetOracleDecimal(index);

            if (d.IsNull)
                return null;

            // Only the upper bound is compared: 3000000000 exceeds 2147483647, so the flag is set
            // and null is returned.
            if (OracleDecimal.GreaterThan(d, int.MaxValue))
            {
                overflow = true;
                return null;
            }

            return d.ToInt32();
        }

        internal static long? ToInt64(this OracleDataReader reader, int index, ref bool overflow)
        {
            if (reader.IsDBNull(index))
                return null;

            var d = reader.GetOracleDecimal(index);

            if (d.IsNull)
                return null;

            if (OracleDecimal.GreaterThan(d, long.MaxValue))
            {
                overflow = true;
                return null;
            }

            return d.ToInt64();
        }

        internal static decimal? ToDecimal(this OracleDataReader reader, int index, ref bool overflow)
        {
            if (reader.IsDBNull(index))
                return null;

            var d = reader.GetOracleDecimal(index);

            if (d.IsNull)
                return null;

            if (OracleDecimal.GreaterThan(d, decimal.MaxValue))
            {
                overflow = true;
                return null;
            }

            return d.Value;
        }

        /// <summary>
        /// The column is found by name through GetOrdinal, so an unknown name raises its wrapped
        /// exceptions.
        /// </summary>
        internal static decimal? ToDecimal(this OracleDataReader reader, string paramname, ref bool overflow)
        {
            int index = GetOrdinal(reader, paramname);
            return ToDecimal(reader, index, ref overflow);
        }

        /// <summary>
        /// Unlike ToInt32, this method has no DBNull check, and it signals overflow by returning -1
        /// as well as by setting the flag.
        /// </summary>
        internal static int ToInt(this OracleDataReader reader, int index, ref bool overflow)
        {
            var d = reader.GetOracleDecimal(index);

            if (OracleDecimal.GreaterThan(d, int.MaxValue))
            {
                overflow = true;
                return -1;
            }

            return d.ToInt32();
        }

        internal static DateTime? ToDateTime(this OracleDataReader reader, int index)
        {
            OracleDate dt = new OracleDate();

            if (!reader.IsDBNull(index))
                dt = reader.GetOracleDate(index);

            if (!dt.IsNull)
                return dt.Value;

            return null;
        }

        /// <summary>
        /// Missing values come back as String.Empty, not null.
        /// </summary>
        internal static string ToString(this OracleDataReader reader, int index)
        {
            OracleString s = new OracleString();

            if (!reader.IsDBNull(index))
                s = reader.GetOracleString(index);

            if (!s.IsNull)
                return s.Value;

            return String.Empty;
        }

        internal static string ToIntAsString(this OracleDataReader reader, int index)
        {
            OracleDecimal d = new OracleDecimal();

            if (!reader.IsDBNull(index))
                d = reader.GetOracleDecimal(index);

            if (!d.IsNull)
                return d.ToString();

            return String.Empty;
        }

        /// <summary>
        /// A missing value and text that is not a GUID both give Guid.Empty, so callers can't tell
        /// them apart.
        /// </summary>
        internal static Guid ToGuid(this OracleDataReader reader, int index)
        {
            OracleString s = new OracleString();

            if (!reader.IsDBNull(index))
                s = reader.GetOracleString(index);

            if (!s.IsNull)
            {
                Guid result;

                if (!Guid.TryParse(s.Value, out result))
                    return Guid.Empty;

                return result;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// A closed reader's InvalidOperationException is rethrown as AbandonedMutexException, and
        /// an unknown field is rethrown as a plain Exception; both messages name the field, and
        /// other exceptions pass through unchanged.
        /// </summary>
        internal static int GetOrdinal(OracleDataReader reader, string fieldName)
        {
            try
            {
                return reader.GetOrdinal(fieldName);
            }
            catch (InvalidOperationException ex)
            {
                throw new System.Threading.AbandonedMutexException("Ошибка получения индекса поля по имени - " + fieldName + ". Соединение с источником данных закрыто", ex);
            }
            catch (IndexOutOfRangeException ex)
            {
                throw new Exception("Ошибка получения индекса поля по имени - " + fieldName + "\nОшибка: " + ex.Message + "\nОбратитесь к разработчикам", ex);
            }
        }
    }
}
