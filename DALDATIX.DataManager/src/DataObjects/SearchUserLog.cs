using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Класс для хранения данных поиска из модуля Аудит
    /// </summary>
    internal class SearchUserLog : ISearchUserLog
    {
        public string UserLogin { get; set; }
        public long ActionValue { get; set; }
        /// <summary>
        /// Both bounds are nullable. ActionValue is a non-nullable long and reads 0 when not set.
        /// </summary>
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }
    }
}
