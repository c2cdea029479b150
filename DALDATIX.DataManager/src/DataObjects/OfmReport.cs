using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Отчет ОФМ
    /// </summary>
    internal class OfmReport : Report, IOfmReport
    {
        #region IOfmReport Members

        /// <summary>
        /// Параметры отчета
        /// </summary>
        public string Param { get; set; }

        /// <summary>
        /// Дата начала
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Дата окончания
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Отображаемые параметры
        /// </summary>
        public string ParamsVisible { get; set; }

        /// <summary>
        /// Наименование ОФМ
        /// </summary>
        public string SfmName { get; set; }

        /// <summary>
        /// Статус операции
        /// </summary>
        public int? OperationStatus { get; set; }

        /// <summary>
        /// Статус сообщения
        /// </summary>
        public int? MessageStage { get; set; }

        #endregion IOfmReport Members
    }
}
