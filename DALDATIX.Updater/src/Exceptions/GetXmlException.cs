/*
 * Exception type raised by XmlWorker.GetXml when serializing an UpdateInfo into an XmlDocument
 * fails.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Updater.Exceptions
{
    /// <summary>
    /// Класс исключений, возникающих при вызове метода GetXml.
    /// </summary>
    [Serializable]
    public class GetXmlException:Exception
    {
        public GetXmlException(){}

        public GetXmlException(string message) : base(message){}

        /// <summary>
        /// GetXml passes the caught exception's own message here, so this text matches the inner
        /// error.
        /// </summary>
        public GetXmlException(string message,Exception exception) : base(message,exception){}

        protected GetXmlException(SerializationInfo info,StreamingContext context) : base(info, context){}
    }
}
