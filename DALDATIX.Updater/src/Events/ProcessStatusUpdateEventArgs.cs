using System;

namespace DALDATIX.Updater.Events
{
    /// <summary>
    /// Класс описывающий параметры события изменения текущей операции.
    /// </summary>
    public class ProcessStatusUpdateEventArgs:EventArgs
    {
        /// <summary>
        /// The status text is stored as given; null and empty strings are not rejected.
        /// </summary>
        public ProcessStatusUpdateEventArgs(string processStatus)
        {
            ProcessStatus = processStatus;
        }

        public string ProcessStatus { get; private set; }

    }
}
