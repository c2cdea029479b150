/*
 * An exception that carries an ErrorCode, with the message showing the code as a number through
 * the D format, so DuplicateMessage appears as '-1003'.
 */
using System;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL.Exceptions
{
    public class ErrorCodeException : Exception
    {
        public readonly ErrorCode Error;

        public ErrorCodeException(ErrorCode error, string docName)
            : base(string.Format("Ошибка с кодом '{0:D}' при обработке '{1}'", error, docName))
        {
            Error = error;
        }

        public ErrorCodeException(ErrorCode error, Exception innerException)
            : base(string.Format("Ошибка с кодом '{0:D}'", error), innerException)
        {
            Error = error;
        }
    }
}
