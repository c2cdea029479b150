using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным
    /// </summary>
    public interface IReportsManager
    {
        /// <summary>
        /// Получение всех оображаемых полей отчетов
        /// </summary>
        /// <returns>Возвращает коллекцию полей</returns>
        List<IReport> GetAll();

        /// <summary>
        /// Получение всех наименований пзмосновных СФМ. для ачйтера фильтра
        /// </summary>
        /// <returns> возвращает список наменований СФМ</returns>
        List<string> GetSfmNames();
    }
}
