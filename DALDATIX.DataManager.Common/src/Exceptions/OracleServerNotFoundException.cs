/*
 * DataManagerException subtype that adds an OracleServerNotFoundType reason in ErrorType. The
 * three constructors taking that reason set it after the base call. The other two leave it at
 * HostNotFound, the enum's 0 value. ErrorType is separate from the inherited ErrorCode and has a
 * public setter, so callers may change it after construction.
 */
using System;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Exceptions
{
    public class OracleServerNotFoundException : DataManagerException
    {
        public OracleServerNotFoundException(Exception e, ExceptionType type)
            : base(e, type)
        {
        }

        /// <summary>
        /// This is the only overload here that forwards an integer error code; the other four leave
        /// ErrorCode at 0.
        /// </summary>
        public OracleServerNotFoundException(Exception e, ExceptionType type, int errorCode)
            : base(e, type, errorCode)
        {
        }

        public OracleServerNotFoundException(Exception e, ExceptionType type, OracleServerNotFoundType errorType)
            : base(e, type)
        {
            ErrorType = errorType;
        }

        public OracleServerNotFoundException(string message, ExceptionType type, OracleServerNotFoundType errorType)
            : base(message, type)
        {
            ErrorType = errorType;
        }

        public OracleServerNotFoundException(string message, Exception innerexception, ExceptionType type, OracleServerNotFoundType errorType)
            : base(message, innerexception, type)
        {
            ErrorType = errorType;
        }

        public OracleServerNotFoundType ErrorType { get; set; }
    }
}
