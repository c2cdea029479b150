using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о СФМ для ОФМ
    /// </summary>
    public interface IOfmSlkManager
    {
        /// <summary>
        /// Создание объекта СФМ
        /// </summary>
        ISlk Create();

        /// <summary>
        /// Сохранение объекта СФМ
        /// </summary>
        /// <param name="slk">Объект СФМ</param>
        void Save(ISlk slk);

        /// <summary>
        /// Обновление объекта СФМ
        /// </summary>
        /// <param name="slk">Объект СФМ</param>
        void Update(ISlk slk);

        /// <summary>
        /// Получение коллекции СФМ
        /// </summary>
        /// <param name="type">Тип выдачи СФМ(исходящие/входящие)</param>
        /// <param name="messageid">Идентификатор документа</param>
        /// <returns></returns>
        List<ISlkShort> GetAll(int type, int messageid);

        /// <summary>
        /// Получение объекта СФМ
        /// </summary>
        /// <param name="slkShort">Объект СФМ</param>
        /// <returns></returns>
        ISlk Get(ISlkShort slkShort);

        /// <summary>
        /// Изменение статуса СФМ
        /// </summary>
        /// <param name="slk">Объект СФМ</param>
        void ChangeStatus(ISlkShort slk);

        /// <summary>
        /// Получение XPath-выражений
        /// </summary>
        /// <param name="messageid">Идентификатор документа</param>
        /// <returns></returns>
        List<ISlkXPathExpression> GetXPathExpressions(int messageid);

        /// <summary>
        /// Получение XPath-выражений для конкретного типа
        /// </summary>
        /// <param name="param">Тип XPath-выражений</param>
        /// <returns></returns>
        List<ISlkXPathExpression> GetXPathExpressionsType(int param);

        /// <summary>
        /// Получение типов СФМ
        /// </summary>
        /// <returns></returns>
        List<ISlkMessageType> GetMessageTypes();

        /// <summary>
        /// Получение статусов проверок
        /// </summary>
        /// <returns></returns>
        List<ISlkResultValues> GetResultValues();
    }
}
