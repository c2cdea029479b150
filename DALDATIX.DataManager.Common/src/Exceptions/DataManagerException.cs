/*
 * Exception that carries an ExceptionType category and an integer error code alongside the message
 * and inner exception. Every constructor sets the type. Only the two overloads with an errorCode
 * parameter set the code; the others leave ErrorCode at 0. Overloads that take an Exception
 * without a message copy its Message.
 */
using System;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Exceptions
{
    public class DataManagerException: Exception
    {
        private readonly ExceptionType _type;
        private readonly int _errorCode;
        
        public ExceptionType ExceptionType
        {
            get { return _type; }
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }

        public DataManagerException(string message, Exception e, ExceptionType type) :base(message,e)
        {
            _type = type;
        }
        public DataManagerException(string message, ExceptionType type)
            : base(message)
        {
            _type = type;
        }

        /// <summary>
        /// A null e gives an empty message and a null InnerException instead of failing on
        /// e.Message.
        /// </summary>
        public DataManagerException(Exception e, ExceptionType type): base(e != null? e.Message : string.Empty , e)
        {
            _type = type;
        }
         
        /// <summary>
        /// Same null handling as the overload above. For example, passing e = null with errorCode 5
        /// yields an empty Message and ErrorCode 5.
        /// </summary>
        public DataManagerException(Exception e, ExceptionType type, int errorCode): base(e != null? e.Message : string.Empty , e)
        {
            _type = type;
            _errorCode = errorCode;
        }

        public DataManagerException(string message, Exception e, ExceptionType type, int errorCode)
            : base(message, e)
        {
            _type = type;
            _errorCode = errorCode;
        }
    }
}
