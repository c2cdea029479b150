using System;

namespace DALDATIX.Updater.Events
{
    /// <summary>
    /// Класс описывающий параметры события выполнения операции обновления.
    /// </summary>
    public class UpdateProcessEventArgs:EventArgs
    {
        /// <summary>
        /// The count is stored unchecked, so a negative or zero value passes through.
        /// </summary>
        public UpdateProcessEventArgs(int copyCount)
        {
            CopyCount = copyCount;
        }

        public int CopyCount { get; set; }
    }
}
