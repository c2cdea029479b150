/*
 * Data holder for one task log record behind ILogTask. The timing and error fields are nullable,
 * so an unset value stays null. TaskID and RowCount are plain numbers that default to zero.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Структура объекта из таблицы T_LOG_TASK
    /// </summary>
    internal class LogTask : ILogTask
    {
        #region ILogTask Members

        public long TaskID { get; set; }
        public DateTime? DateRunWork { get; set; }
        public DateTime? DateEndWork { get; set; }
        public int? ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public int? NextParamID { get; set; }
        public DateTime? NextParamDate { get; set; }
        public DateTime? NextParamDateTime { get; set; }
        public int RowCount { get; set; }

        #endregion ILogTask Members
    }
}
