/*
 * Wraps Convert so failures return null instead of throwing. Each method tries one conversion and
 * turns any exception into null, or into an empty string for ToString, so callers test the result
 * rather than catching.
 */
using System;

namespace FormsLibrary.Helper
{
    internal static class MyConvert
    {
        /// <summary>
        /// This is the only extension method here. Example: DBNull.Value makes Convert throw
        /// InvalidCastException, which gives null. A null reference instead gives 0, because
        /// Convert maps null to zero.
        /// </summary>
        internal static int? ToInt32(this object value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static long? ToInt64(object value)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static decimal? ToDecimal(object value)
        {
            try
            {
                return Convert.ToDecimal(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static string ToString(object value)
        {
            // DBNull is mapped to empty text directly. A null value throws on ToString, and the
            // catch below also turns that into empty text.
            if (value == DBNull.Value)
            {
                return string.Empty;
            }

            try
            {
                return value.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        internal static DateTime? ToDateTime(object value)
        {
            try
            {
                return Convert.ToDateTime(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool? ToBoolean(object value)
        {
            try
            {
                return Convert.ToBoolean(value);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
