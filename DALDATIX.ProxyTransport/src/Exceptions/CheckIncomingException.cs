using System;
using System.Runtime.Serialization;

namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// CheckIncoming exception Type
    /// </summary>
    [Serializable]
    public class CheckIncomingException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CheckIncomingException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        public CheckIncomingException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerexception">innerexception</param>
        public CheckIncomingException(string message, Exception innerexception)
            : base(message, innerexception)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CheckIncomingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
