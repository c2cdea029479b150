using System;

namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// Type for exception Transport not setup
    /// </summary>
    public class NotSetupTransport : Exception
    {
        /// <summary>
        /// Only message-based constructors exist, so the type always needs a message and is not
        /// serializable.
        /// </summary>
        public NotSetupTransport(string message)
            : base(message)
        {
        }

        public NotSetupTransport(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
