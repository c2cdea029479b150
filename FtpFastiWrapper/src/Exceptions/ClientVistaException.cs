/*
 * Exception the wrappers raise for failed native calls and for rewrapped errors.
 */
using System;

namespace FtpFastiWrapper.Exceptions
{
    public class ClientVistaException : Exception
    {
        public ClientVistaException(String message)
            : base(message)
        {
        }
    }
}
