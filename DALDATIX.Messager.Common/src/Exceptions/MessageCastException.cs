/*
 * Raised when bytes or a stream do not deserialize to a Message; MessageBinarySerializer throws it
 * from both Deserialize overloads, and the protected constructor supports serialization.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Messager.Common.Exceptions
{
    [Serializable]
    public class MessageCastException : Exception
    {
        public MessageCastException() { }
        public MessageCastException(string message) : base(message) { }
        public MessageCastException(string message, Exception innerexception) : base(message, innerexception) { }
        protected MessageCastException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
