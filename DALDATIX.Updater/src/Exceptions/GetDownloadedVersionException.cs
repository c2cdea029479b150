/*
 * Exception type with no members of its own, offering the usual four Exception constructors so
 * callers can attach a message and an inner cause.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Updater.Exceptions
{
    /// <summary>
    /// Класс исключений, возникающих при вызове метода GetDownloadedVersion.
    /// </summary>
    [Serializable]
    public class GetDownloadedVersionException:Exception
    {
        public GetDownloadedVersionException() {}

        public GetDownloadedVersionException(string message) : base(message) {}

        public GetDownloadedVersionException(string message, Exception innerexception) : base(message, innerexception) { }

        /// <summary>
        /// Serialization constructor; because Exception implements ISerializable, a derived
        /// exception cannot be deserialized without it.
        /// </summary>
        protected GetDownloadedVersionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
