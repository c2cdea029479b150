using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о логах задач
    /// </summary>
    public interface ITaskLoggerManager
    {
        /// <summary>
        /// Получение коллекции логов задач
        /// </summary>
        /// <param name="status">Код статуса</param>
        /// <returns></returns>
        List<ILogTask> Get(TaskLoggerStatus status);

        /// <summary>
        /// Получение коллекции логов задач
        /// </summary>
        /// <param name="status">Код статуса</param>
        /// <param name="startPeriod">начало периода действия лога</param>
        /// <param name="endPeriod">окончание периода действия лога</param>
        /// <returns></returns>
        List<ILogTask> GetByParam(TaskLoggerStatus status, DateTime startPeriod, DateTime endPeriod);

        /// <summary>
        /// Получение отдельного лога
        /// </summary>
        /// <param name="taskId">Идентификатор задачи</param>
        /// <returns></returns>
        List<ILogTask> Load(int taskId);
    }
}
