using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об источниках
    /// </summary>
    public interface ISourceManager
    {
        /// <summary>
        /// Создание объекта источник
        /// </summary>
        /// <returns></returns>
        ISource Create();

        /// <summary>
        /// Создание короткого объекта источник
        /// </summary>
        /// <returns></returns>
        ISourceShortData CreateShortData();

        /// <summary>
        /// Сохранение объекта источник
        /// </summary>
        /// <param name="source">Объект источник</param>
        void Save(ISource source);

        /// <summary>
        /// Обновление объекта источник
        /// </summary>
        /// <param name="source">Объект источник</param>
        void Update(ISource source);

        /// <summary>
        /// Получение коллекции объектов источник
        /// </summary>
        /// <returns></returns>
        List<ISourceShortData> GetSources();

        /// <summary>
        /// Получшение объекта источник
        /// </summary>
        /// <param name="shortData">Короткий объект источника</param>
        /// <returns></returns>
        ISource GetSourceByName(ISourceShortData shortData);

        /// <summary>
        /// Получение типов источников
        /// </summary>
        /// <returns></returns>
        List<ISourceType> GetSourceTypes();

        /// <summary>
        /// Получение объекта, содержащего параметры подключения
        /// </summary>
        /// <param name="sourceType">Тип источника</param>
        /// <returns></returns>
        IConnectionParameter LoadConnectionParam(ISourceType sourceType);

    }
}
