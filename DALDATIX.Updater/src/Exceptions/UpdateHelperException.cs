/*
 * Exception type for errors during an update attempt, with the four usual constructors so a
 * message and inner cause can be supplied and the object serialized.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Updater.Exceptions
{
    /// <summary>
    /// Исключающия информирующие об ошибках во время попытки обновления.
    /// </summary>
    [Serializable]
    public class UpdateHelperException:Exception
    {
        public UpdateHelperException() {}

        public UpdateHelperException(string message) : base(message) {}

        public UpdateHelperException(string message, Exception innerexception) : base(message, innerexception) { }

        protected UpdateHelperException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
