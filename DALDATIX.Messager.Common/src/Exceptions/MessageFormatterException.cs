/*
 * Exception type for message formatting errors, offering the standard message and inner-exception
 * overloads plus a protected constructor that restores the exception from SerializationInfo during
 * deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Messager.Common.Exceptions
{
    [Serializable]
    public class MessageFormatterException : Exception
    {
        public MessageFormatterException() { }
        public MessageFormatterException(string message) : base(message) { }
        public MessageFormatterException(string message, Exception innerexception) : base(message, innerexception) { }
        protected MessageFormatterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
