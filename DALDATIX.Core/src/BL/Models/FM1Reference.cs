using System;

namespace DALDATIX.Core.BL.Models
{
    /// <summary>
    /// Ссылка на уже существующую ФМ
    /// </summary>
    public class FM1Reference
    {
        /// <summary>
        /// Номер ФМ (первичной ФМ)
        /// </summary>
        public string FM1Number { get; set; }

        /// <summary>
        /// Дата ФМ (первичной ФМ)
        /// </summary>
        public DateTime? OperationDate { get; set; }

        /// <summary>
        /// Номер сделки
        /// </summary>
        public string OperationNumber { get; set; }
    }
}
