using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об обновлениях для ОФМ
    /// </summary>
    public interface IOfmUpdaterManager : IUpdaterManager
    {
        /// <summary>
        /// Получает документ типа "Уведомление об обновлении ФДФМ"
        /// </summary>
        /// <param name="documentInfo">параметры документа</param>
        /// <returns>возвращает документ</returns>
        IDocument GetNotificationUpdate(IDocumentInfo documentInfo);
    }
}
