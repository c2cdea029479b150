/*
 * Exception type with no members of its own: one constructor takes a message, the other a message
 * plus the wrapped cause.
 */
using System;

namespace DALDATIX.Crypto.Exceptions
{
    public class OcspServiceException : Exception
    {
        public OcspServiceException(string message) : base(message)
        {

        }

        public OcspServiceException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
