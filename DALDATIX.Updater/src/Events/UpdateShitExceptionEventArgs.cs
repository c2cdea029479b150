using System;
using DALDATIX.Updater.Exceptions;

namespace DALDATIX.Updater.Events
{
    /// <summary>
    /// Класс описывающий параметры события возникновения ошибок при выполнении операции обновления.
    /// </summary>
    public class UpdateShitExceptionEventArgs:EventArgs
    {
        /// <summary>
        /// The exception is stored as given; the property stays settable, so handlers may replace
        /// it.
        /// </summary>
        public UpdateShitExceptionEventArgs(ModuleUpdaterException exception)
        {
            Exception = exception;
        }
        /// <summary>
        /// Исключение, возникающее во время обновления.
        /// </summary>
        public ModuleUpdaterException Exception { get; set; }
    }
}
