using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Данные от формы задания
    /// </summary>
    internal class TaskShortData : ITaskShortData
    {
        #region ITaskShortData Members

        /// <summary>
        /// ID is not nullable, so a task not yet saved reads 0.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string SourceName { get; set; }

        /// <summary>
        /// null - не определен статус результата, 
        /// false - задание выполнено без ошибки
        /// true - задание выполнено с ошибкой
        /// </summary>
        public bool? IsLastError { get; set; }

        /// <summary>
        /// Priority, IsEnabled and both run dates are nullable. Null means the value is not set,
        /// not false or zero.
        /// </summary>
        public int? Priority { get; set; }
        public bool? IsEnabled { get; set; }
        public DateTime? DateLastRunWork { get; set; }
        public DateTime? DateNextRunWork { get; set; }

        #endregion ITaskShortData Members
    }
}
