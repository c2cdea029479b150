/*
 * Exception type for use when connection parameters have not been set; it carries the standard
 * message and inner-exception overloads and a constructor taking SerializationInfo and
 * StreamingContext.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Messager.Common.Exceptions
{
    public class NotSetConnectionParametersException : Exception
    {
        public NotSetConnectionParametersException() { }
        public NotSetConnectionParametersException(string message) : base(message) { }
        public NotSetConnectionParametersException(string message, Exception innerexception) : base(message, innerexception) { }
        protected NotSetConnectionParametersException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
