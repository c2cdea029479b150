using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о задачах
    /// </summary>
    public interface ITaskManager
    {
        /// <summary>
        /// Создание объекта задача
        /// </summary>
        /// <returns></returns>
        ITask Create();

        /// <summary>
        /// Получение коллекции коротких объектов задача
        /// </summary>
        /// <param name="taskStatus">Статус задачи</param>
        /// <returns></returns>
        List<ITaskShortData> Get(TaskStatus taskStatus);

        /// <summary>
        /// Получение коллекции типов задач
        /// </summary>
        /// <returns></returns>
        List<ITaskType> GetTypes();

        /// <summary>
        /// Сохранение объекта задача
        /// </summary>
        /// <param name="task">Объект задача</param>
        void Save(ITask task);

        /// <summary>
        /// Обновление объекта задача
        /// </summary>
        /// <param name="task">Объект задача</param>
        void Update(ITask task);

        /// <summary>
        /// Получение задачи
        /// </summary>
        /// <param name="shortData">Короткий объект задачи</param>
        /// <returns></returns>
        ITask Load(ITaskShortData shortData);

        /// <summary>
        /// Блокировка задачи
        /// </summary>
        /// <param name="task">Объект задачи</param>
        void Block(ITaskShortData task);

        /// <summary>
        /// Разблокировка задачи
        /// </summary>
        /// <param name="task">Объект задачи</param>
        void UnBlock(ITaskShortData task);
    }
}
