/*
 * Plain exception that carries a message and, optionally, an inner exception; unlike most
 * exception types here it lacks the Serializable attribute.
 */
using System;

namespace DALDATIX.ProxyTransport.Exceptions
{
    public class CryptoInitializeException : Exception
    {
        public CryptoInitializeException(string message) : base(message)
        {
        }

        public CryptoInitializeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
