/*
 * Exception type with no members of its own: one constructor takes a message, the other a message
 * plus an inner exception.
 */
using System;

namespace DALDATIX.Crypto.Exceptions
{
    public class XmlSignedException : Exception
    {
        public XmlSignedException(string message) : base(message)
        {

        }

        public XmlSignedException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
