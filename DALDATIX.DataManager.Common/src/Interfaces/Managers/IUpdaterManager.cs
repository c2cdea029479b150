using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об обновлениях
    /// </summary>
    public interface IUpdaterManager
    {
        /// <summary>
        /// Создание коллекции объектов ApplicationUpdate
        /// </summary>
        /// <returns></returns>
        IModuleUpdate Create();

        /// <summary>
        /// Проверка на наличие обновления
        /// </summary>
        /// <param name="update">обобщенный объект IApplicationUpdate</param>
        /// <param name="notfoundupdate"> </param>
        /// <returns></returns>
        bool IsUpdateRelevant(IModuleUpdate update, out bool notfoundupdate);

        /// <summary>
        /// Проверка версии
        /// </summary>
        /// <param name="update">обобщенный объект IApplicationUpdate</param>
        /// <returns></returns>
        bool CheckUpdate(IModuleUpdate update);

        /// <summary>
        /// Получение текущей версии установленного модуля
        /// </summary>
        /// <param name="update">обобщенный объект IApplicationUpdate</param>
        /// <returns></returns>
        void SetModuleVersion(IModuleUpdate update);

        /// <summary>
        /// Запись версии модуля в реестр пользователя
        /// </summary>
        /// <param name="update"></param>
        void GetModuleVersion(IModuleUpdate update);
    }
}
