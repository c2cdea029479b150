using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о логах пользователей
    /// </summary>
    public interface IUserLoggerManager
    {
        /// <summary>
        /// Получение коллекции логов пользователей
        /// </summary>
        /// <param name="param">Параметр для выборки</param>
        /// <returns></returns>
        List<IUserLog> Get(ISearchUserLog param);

        /// <summary>
        /// Получение коллекции действий пользователей
        /// </summary>
        /// <returns></returns>
        List<IActionLog> GetActions();

        /// <summary>
        /// Создание объекта дейтсвия пользователя
        /// </summary>
        /// <returns></returns>
        IActionLog CreateAction();

        /// <summary>
        /// Создание объекта параметров для выборки
        /// </summary>
        /// <returns></returns>
        ISearchUserLog CreateSearchUserLog();
    }
}
