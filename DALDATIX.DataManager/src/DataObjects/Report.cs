using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Отчет
    /// </summary>
    internal class Report : IReport
    {
        #region IReport Members

        /// <summary>
        /// Идентификатор
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Наименование отчета
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Отчетность
        /// </summary>
        public string Content { get; set; }

        #endregion IReport Members

    }
}
