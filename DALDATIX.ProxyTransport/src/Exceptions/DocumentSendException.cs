using System;
using System.Runtime.Serialization;


namespace DALDATIX.ProxyTransport.Exceptions
{
    /// <summary>
    /// Type for exception Document not sended
    /// </summary>
    [Serializable]
    public class DocumentSendException : Exception
    {
        /// <summary>
        /// Error code
        /// </summary>
        public int CodeError { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentSendException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        public DocumentSendException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="codeError">Error code</param>
        public DocumentSendException(string message, int codeError)
            : base(message)
        {
            // CodeError stays 0 when any constructor without a code is used, so 0 cannot be told
            // apart from "no code given".
            CodeError = codeError;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerexception">innerexception</param>
        /// <param name="codeError">Error code</param>
        public DocumentSendException(string message, Exception innerexception, int codeError)
            : base(message, innerexception)
        {
            // The code is not added to SerializationInfo, so an instance rebuilt by the
            // serialization constructor has CodeError 0.
            this.CodeError = codeError;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerexception">innerexception</param>
        public DocumentSendException(string message, Exception innerexception)
            : base(message, innerexception)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentSendException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
