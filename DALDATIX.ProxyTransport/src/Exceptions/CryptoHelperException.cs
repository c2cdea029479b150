using System;
using System.Runtime.Serialization;

namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// Crypto exception Type
    /// </summary>
    [Serializable]
    public class CryptoHelperException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CryptoHelperException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        public CryptoHelperException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerexception">innerexception</param>
        public CryptoHelperException(string message, Exception innerexception)
            : base(message, innerexception)
        {
        }

        /// <summary>
        /// The serialization constructor lets the exception be rebuilt after crossing a
        /// serialization boundary, which [Serializable] alone does not provide.
        /// </summary>
        public CryptoHelperException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
