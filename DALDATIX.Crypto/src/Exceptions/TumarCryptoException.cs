/*
 * Exception type with no members of its own, offering a message-only constructor and one that also
 * keeps an inner exception as the cause.
 */
using System;

namespace DALDATIX.Crypto.Exceptions
{
    public class  TumarCryptoException : Exception
    {
        public TumarCryptoException(string message)
            : base (message)
        {

        }

        public TumarCryptoException(string message, Exception innerException): base(message, innerException)
        {
            
        }
    }

    
}
