/*
 * General-purpose error type; UpdateShitExceptionEventArgs carries an instance of it to event
 * subscribers when an update operation fails.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.Updater.Exceptions
{
    /// <summary>
    /// Стандартное исключение на любые ошибки.
    /// </summary>
    [Serializable]
    public class ModuleUpdaterException:Exception
    {
        public ModuleUpdaterException() {}

        public ModuleUpdaterException(string message) : base(message) {}

        /// <summary>
        /// Takes the underlying exception so subscribers can read the original cause through
        /// InnerException.
        /// </summary>
        public ModuleUpdaterException(string message, Exception innerexception) : base(message, innerexception) { }

        protected ModuleUpdaterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
