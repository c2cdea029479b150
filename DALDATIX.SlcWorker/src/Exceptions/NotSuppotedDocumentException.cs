/*
 * Exception type that ValidatorHelper throws when a document cannot be matched to a validator or
 * its validation fails unexpectedly. It includes the protected serialization constructor that
 * [Serializable] exceptions use.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.SlcWorker.Exceptions
{
    /// <summary>
    /// Исключение вызывается при невозможности провести загрузку документа
    /// </summary>
    [Serializable]
    public class NotSuppotedDocumentException:Exception
    {
        public NotSuppotedDocumentException()
        {}

        public NotSuppotedDocumentException(string message):base(message)
        {}

        public NotSuppotedDocumentException(string message, Exception innerexception)
            :base(message,innerexception)
        {}

        protected NotSuppotedDocumentException(SerializationInfo info, StreamingContext context):base(info,context)
        {
            
        }
    }
}
