using System;
using System.Collections.Generic;
using System.Data;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным для обработки задач
    /// </summary>
    public interface ITaskProcessingManager
    {
        /// <summary>
        /// Проверка задачи на очередность загрузки
        /// </summary>
        /// <param name="taskShortData">Короткий объект задачи</param>
        /// <param name="logId">Код лога задачи</param>
        /// <returns></returns>
        bool CheckTaskToProcess(out ITaskShortData taskShortData, out int logId);

        /// <summary>
        /// Фиксация данных о результате выполнения задачи
        /// </summary>
        /// <param name="logId">Код лога задачи</param>
        /// <param name="status">Статус выполения</param>
        /// <param name="rowCount">Количество отработанных записей</param>
        /// <param name="erroreCode">Код ошибки</param>
        /// <param name="errorDescription">Текст описания ошибки</param>
        void TaskWorkComplete(int logId, TaskCompleteStatus status, int rowCount, int? erroreCode, string errorDescription);


        /// <summary>
        /// Чтение данных источника под управлением  Oracle 
        /// </summary>
        /// <param name="task">Задача, с которой получены данные</param>
        /// <param name="source">Источник из которого получены данные</param>
        /// <param name="erroreCode">Код ошибки</param>
        /// <param name="errorDescription">Текст описания ошибки</param>
        /// <returns></returns>
        DataSet ReadOracleData(ITask task, ISource source, out int? erroreCode, out string errorDescription);

        /// <summary>
        /// Чтение данных источника под управлением Microsoft SQL
        /// </summary>
        /// <param name="task">Задача, с которой получены данные</param>
        /// <param name="source">Источник из которого получены данные</param>
        /// <param name="erroreCode">Код ошибки</param>
        /// <param name="errorDescription">Текст описания ошибки</param>
        /// <returns></returns>
        DataSet ReadMsSqlData(ITask task, ISource source, out int? erroreCode, out string errorDescription);

        /// <summary>
        /// Чтение данных источника под управлением Sybase
        /// </summary>
        /// <param name="task">Задача, с которой получены данные</param>
        /// <param name="source">Источник из которого получены данные</param>
        /// <param name="erroreCode">Код ошибки</param>
        /// <param name="errorDescription">Текст описания ошибки</param>
        /// <returns></returns>
        DataSet ReadSybaseData(ITask task, ISource source, out int? erroreCode, out string errorDescription);

        /// <summary>
        /// Чтение данных из CSV-файла
        /// </summary>
        /// <param name="filepath">Путь к файлу</param>
        /// <param name="source">Объект источника</param>
        /// <param name="erroreCode">Код ошибки</param>
        /// <param name="errorDescription">Текст описания ошибки</param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        DataSet ReadCSVData(string filepath, ISource source, out int? erroreCode, out string errorDescription, out List<string> Comments);

        /// <summary>
        /// Запись в БД (БД-активный модуль учетной информации)  данные которые загружаются из источника
        /// </summary>
        /// <param name="task">Задача</param>
        /// <param name="data">Коллекция данных для загрузки</param>
        /// <param name="logId">Код лога задачи</param>
        /// <param name="erroreCode">Код ошибки</param>
        /// <param name="errorDescription">Текст описания ошибки</param>
        /// <param name="rowCount">Количество загруженных записей</param>
        /// <param name="writePercentDelegate">Делегат для записи процента выполнения в прогресс бар</param>
        /// <param name="listTaskFieldsMap">Список с сопоставлениями полей</param>
        void Write(DataSet data, ITask task, List<ITaskFieldsMap> listTaskFieldsMap, int logId, out int? erroreCode, out string errorDescription, out int rowCount, Delegate writePercentDelegate);

        /// <summary>
        /// Сохранение информации о выгруженном файле
        /// </summary>
        /// <param name="taskLogId">Код лога задачи</param>
        /// <param name="fullFileName">Полный путь с именем файла</param>
        /// <returns>возвращает код лога</returns>
        // ReSharper disable once UnusedMember.Global
        int SaveFileLog(int taskLogId, string fullFileName);

        /// <summary>
        /// Сохранение коментариев заполнения файла
        /// </summary>
        /// <param name="fileLogId">идентификатор записи лога выгрузки файла</param>
        /// <param name="comment">строка с информацией</param>
        // ReSharper disable once UnusedMember.Global
        void SaveFileComment(int fileLogId, string comment);

        /// <summary>
        /// Останавливает выполнение всех запущенных задач
        /// </summary>
        void KillRunningTasks();

    }
}
