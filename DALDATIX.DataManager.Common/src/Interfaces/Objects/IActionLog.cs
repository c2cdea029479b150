using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс объекта действия
    /// </summary>
    public interface IActionLog
    {
        /// <summary>
        /// Идентификатор действия
        /// </summary>
        long Id { get; set; }

        /// <summary>
        /// Наименование действия
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Дата начала действия
        /// </summary>
        DateTime? DateStart { get; set; }

        /// <summary>
        /// Дата окончания действия
        /// </summary>
        DateTime? DateEnd { get; set;}
    }
}
