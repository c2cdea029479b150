/*
 * Exception carrying an ExceptionType alongside its message, with an optional inner exception.
 * Unlike FunctionHelperException, its Type can be reassigned after construction.
 */
using System;
using FtpFastiWrapper.Enums;

namespace FtpFastiWrapper.Exceptions
{
    public class FtpFastiDynamicException : Exception
    {
        public FtpFastiDynamicException(String message, ExceptionType type)
            : base(message)
        {
            Type = type;
        }

        public FtpFastiDynamicException(String message, Exception innerexception, ExceptionType type)
            : base(message, innerexception)
        {
            Type = type;
        }

        public ExceptionType Type { get; set; }
    }
}
