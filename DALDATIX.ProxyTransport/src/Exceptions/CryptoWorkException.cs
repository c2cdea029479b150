using System;
using System.Runtime.Serialization;

namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// Crypto exception Type
    /// </summary>
    [Serializable]
    public class CryptoWorkException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CryptoWorkException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        public CryptoWorkException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerexception">innerexception</param>
        public CryptoWorkException(string message, Exception innerexception)
            : base(message, innerexception)
        {
        }

        /// <summary>
        /// The serialization constructor lets the exception be rebuilt after crossing a
        /// serialization boundary, which [Serializable] alone does not provide.
        /// </summary>
        public CryptoWorkException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
