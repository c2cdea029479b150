using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о паспорте
    /// </summary>
    public interface IPassportManager
    {
        /// <summary>
        /// Создание объекта паспорт
        /// </summary>
        /// <returns></returns>
        IPassport Create();

        /// <summary>
        /// Сохранение паспорта
        /// </summary>
        /// <param name="passport">Объект паспорт</param>
        void Save(IPassport passport);

        /// <summary>
        /// Получение данных о паспорте
        /// </summary>
        /// <returns></returns>
        IPassport Get();

    }
}
