using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс для работы с документами в БД модуля ОФМ
    /// </summary>
    public interface ISFMDocumentManager : IDocumentManager, IDocumentBodyBuilder, ICounterReportManager
    {
        /// <summary>
        /// Запись в БД документа
        /// </summary>
        /// <param name="transformType">Тип трансформации документа</param>
        /// <param name="message">Пакет документов (XmlDocument)</param>
        void SaveSignedTransformedMessage(DocumentTransformType transformType, IDocument message);

        /// <summary>
        /// Сохранение принятого тикета
        /// </summary>
        /// <param name="ticket">Тикет</param>
        /// <param name="status">Статус подписи</param>
        void SaveTicket(IDocument ticket, SignatureValidateStatus status);

        /// <summary>
        /// Генерация номера исходящего сообщения
        /// </summary>
        /// <returns></returns>
        int GenerateMessageNumber();

        /// <summary>
        /// Исключение документа из процесса регистрации
        /// </summary>
        /// <param name="documentInfo">Информация о документе</param>
        void ExcludeDocument(IDocumentInfo documentInfo);

        /// <summary>
        /// Исключение документа из процесса регистрации
        /// </summary>
        /// <param name="documentInfo">Информация о документе</param>
        /// <returns>результат выполнения</returns>
        int Delete(IDocumentInfo documentInfo);

        /// <summary>
        /// Сохраняет в базу данных указанный документ (в состоянии "Ожидает регистрации") в статусе "Зарегистрирован"
        /// </summary>
        void SaveRegistration();

        /// <summary>
        /// Генерация номера исходящего сообщения
        /// </summary>
        /// <returns></returns>
        int GenerateSendMessageNumber();

    }
}
