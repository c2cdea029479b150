using System;
using System.Runtime.Serialization;

namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// GetCryptoKey exception Type
    /// </summary>
    [Serializable]
    public class GetCryptoKeyException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetCryptoKeyException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        public GetCryptoKeyException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerexception">innerexception</param>
        public GetCryptoKeyException(string message, Exception innerexception)
            : base(message, innerexception)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetCryptoKeyException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
