/*
 * Wraps any failure while loading or running a form builder. The one-argument constructor keeps
 * the inner exception but leaves the message empty.
 */
using System;

namespace DALDATIX.FormManager.Exceptions
{
    public class CreateInstanceFormException : Exception
    {
        public CreateInstanceFormException(Exception innerException)
            : base(string.Empty, innerException)
        {
        }

        public CreateInstanceFormException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
