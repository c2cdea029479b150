/*
 * Exception tagged with an ExceptionType. MethodExecuter reads that tag to prefix the message
 * before rethrowing.
 */
using System;
using FtpFastiWrapper.Enums;

namespace FtpFastiWrapper.Exceptions
{
    public class FunctionHelperException : Exception
    {
        public FunctionHelperException(String message, ExceptionType type)
            : base(message)
        {
            Type = type;
        }

        public ExceptionType Type { get; private set; }
    }
}
