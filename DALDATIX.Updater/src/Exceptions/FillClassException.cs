/*
 * Exception type raised by XmlWorker.FillClass whenever deserializing a document into UpdateInfo
 * fails, with the caught failure kept as the inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Updater.Exceptions
{
    /// <summary>
    /// Класс исключений, возникающих при вызове метода FillClass.
    /// </summary>
    [Serializable]
    public class FillClassException:Exception
    {
        public FillClassException(){}

        public FillClassException(string message):base(message){}

        public FillClassException(string message,Exception exception):base(message,exception){}

        /// <summary>
        /// Serialization constructor that lets [Serializable] rebuild this exception from
        /// serialized data.
        /// </summary>
        protected FillClassException(SerializationInfo info,StreamingContext context):base(info,context){}
    }
}
