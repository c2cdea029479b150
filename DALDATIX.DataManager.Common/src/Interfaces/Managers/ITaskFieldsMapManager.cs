using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о сопоставлениях полей
    /// </summary>
    public interface ITaskFieldsMapManager
    {
        /// <summary>
        /// Создание объекта сопоставление полей
        /// </summary>
        /// <returns></returns>
        ITaskFieldsMap Create();

        /// <summary>
        /// Сохранение объекта сопоставление полей
        /// </summary>
        /// <param name="taskFieldsMap">Объект сопоставление полей</param>
        void Save(ITaskFieldsMap taskFieldsMap);

        /// <summary>
        /// Обновление объекта сопоставление полей
        /// </summary>
        /// <param name="taskFieldsMap">Объект сопоставление полей</param>
        void Update(ITaskFieldsMap taskFieldsMap);

        /// <summary>
        /// Получение списка сопоставлений полей
        /// </summary>
        /// <param name="task">Короткий объект задачи сопоставлений</param>
        /// <returns></returns>
        List<ITaskFieldsMap> Get(ITaskShortData task);

        /// <summary>
        /// Получение списка сопоставлений полей с сортировкой
        /// </summary>
        /// <param name="task">Короткий объект задачи сопоставлений</param>
        /// <returns></returns>
        List<ITaskFieldsMap> GetSorted(ITaskShortData task);

        /// <summary>
        /// Удаление объекта сопоставление полей
        /// </summary>
        /// <param name="taskFieldsMap">Объект сопоставление полей</param>
        void Delete(ITaskFieldsMap taskFieldsMap);

        /// <summary>
        /// Удаление всех объектов сопоставлений полей принадлежащих переданной задаче
        /// </summary>
        /// <param name="task">Короткий объект задачи</param>
        void DeleteAll(ITaskShortData task);
    }
}
