using System;

namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// Class of transport exception, when transport not found
    /// </summary>
    public class TransportNotFoundException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message error</param>
        public TransportNotFoundException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message error</param>
        /// <param name="innerException">Inner exception</param>
        public TransportNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
