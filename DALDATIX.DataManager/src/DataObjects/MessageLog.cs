using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Класс для вывода в сетку результат поиска ЛОГ сообщения (аналог Log из модуля ЛОГ)
    /// </summary>
    internal class MessageLog : IMessageLog
    {
        #region IMessageLog Members

        /// <summary>
        /// One row of message log search results. ChangeDate is not nullable, so an unset row shows
        /// DateTime.MinValue instead of an empty date.
        /// </summary>
        public string Login { get; set; }
        public string StatusValue { get; set; }
        public DateTime ChangeDate { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string JobStatus { get; set; }
        public string Phone { get; set; }
        public string UserHost { get; set; }
        public string UserIp { get; set; }

        #endregion IMessageLog Members
    }
}
