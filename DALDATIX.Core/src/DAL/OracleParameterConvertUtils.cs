/*
 * Extension methods that read an OracleParameter's value, typically after a command has filled it,
 * into nullable .NET types. Each one rejects a null parameter, picks a branch by the declared
 * OracleDbType and casts Value to the matching Oracle type. A database NULL becomes a null result,
 * and any type without a branch throws NotSupportedException.
 */
using System;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace DALDATIX.Core.DAL
{
    public static class OracleParameterConvertUtils
    {
        public static int? ToInt( this OracleParameter param )
        {
            if( param == null ) throw new ArgumentNullException( "param" );
            switch( param.OracleDbType )
            {
                case OracleDbType.Decimal:
                case OracleDbType.Double:
                case OracleDbType.Long:
                case OracleDbType.Int16:
                case OracleDbType.Int32:
                case OracleDbType.Int64:
                case OracleDbType.Single:
                    // Every numeric OracleDbType listed above is read through OracleDecimal, so
                    // Value must hold an OracleDecimal whatever the declared type, or the cast
                    // throws InvalidCastException.
                    var decimalValue = (OracleDecimal)param.Value;
                    return decimalValue.IsNull ? (int?)null : decimalValue.ToInt32();
                default:
                    throw new NotSupportedException();
            }
        }

        public static decimal? ToDecimal( this OracleParameter param )
        {
            if( param == null ) throw new ArgumentNullException( "param" );
            switch( param.OracleDbType )
            {
                case OracleDbType.Decimal:
                case OracleDbType.Double:
                case OracleDbType.Long:
                case OracleDbType.Int16:
                case OracleDbType.Int32:
                case OracleDbType.Int64:
                case OracleDbType.Single:
                    var decimalValue = (OracleDecimal)param.Value;
                    // Same checks as ToInt, but it returns the full decimal value without
                    // narrowing it to an integer type.
                    return decimalValue.IsNull ? (decimal?)null : decimalValue.Value;
                default:
                    throw new NotSupportedException();
            }
        }

        public static long? ToLong( this OracleParameter param )
        {
            if( param == null ) throw new ArgumentNullException( "param" );
            switch( param.OracleDbType )
            {
                case OracleDbType.Decimal:
                case OracleDbType.Double:
                case OracleDbType.Long:
                case OracleDbType.Int16:
                case OracleDbType.Int32:
                case OracleDbType.Int64:
                case OracleDbType.Single:
                    var decimalValue = (OracleDecimal)param.Value;
                    return decimalValue.IsNull ? (long?)null : decimalValue.ToInt64();
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Accepts two shapes: a native DATE, or a Varchar2 holding day-first text with a 24-hour
        /// clock and seconds. The text is parsed with the current culture because the provider is
        /// null, and any other layout throws FormatException.
        /// </summary>
        public static DateTime? ToDate( this OracleParameter param )
        {
            if( param == null ) throw new ArgumentNullException( "param" );
            switch( param.OracleDbType )
            {
                case OracleDbType.Date:
                    var value = (OracleDate)param.Value;
                    return value.IsNull ? (DateTime?)null : value.Value;
                case OracleDbType.Varchar2:
                    var value2 = (OracleString)param.Value;
                    // A null OracleString returns null before parsing, so a database NULL never
                    // reaches ParseExact.
                    return value2.IsNull ? (DateTime?)null : DateTime.ParseExact( param.Value.ToString(), "dd.MM.yyyy HH:mm:ss", null );
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
