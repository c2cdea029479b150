/*
 * Exception carrying only a message, thrown by HashAlgorithm for hashing and provider-context
 * failures.
 */
using System;

namespace DALDATIX.Crypto.Exceptions
{
    public class HashAlgorithmException : Exception
    {
        public HashAlgorithmException(string message)
            : base(message)
        {

        }
    }
}
