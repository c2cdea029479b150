/*
 * Exception type for communication failures; the standard overloads pass message and inner
 * exception to Exception, and the protected constructor lets serialization rebuild it.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Messager.Common.Exceptions
{
    [Serializable]
    public class CommunicateException : Exception
    {
        public CommunicateException() {}
        public CommunicateException(string message) : base(message) {}
        public CommunicateException(string message, Exception innerexception) : base(message, innerexception) {}
        protected CommunicateException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
