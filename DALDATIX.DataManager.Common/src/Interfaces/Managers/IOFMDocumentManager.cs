using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс для работы с документами в БД модуля ОФМ
    /// </summary>
    public interface IOFMDocumentManager : IDocumentManager, IDocumentBodyBuilder, ICounterReportManager
    {
        /// <summary>
        /// Отклонение входящего документа
        /// </summary>
        /// <param name="document">IDocument c которого происходит отклонение</param>
        /// <param name="rejectMessage">Строка с указанием причины отклонения</param>
        IDocument RejectDocument(IDocument document, string rejectMessage);

        /// <summary>
        /// Запись в БД документа
        /// </summary>
        /// <param name="transformType">Тип </param>
        /// <param name="message">Пакет документов (XmlDocument)</param>
        /// <param name="status">Статус подписи</param>
        void SaveSignedTransformedMessage(Enums.DocumentTransformType transformType, IDocument message, Enums.SignatureValidateStatus status);

        /// <summary>
        /// Запись в БД документа
        /// </summary>
        /// <param name="transformType">Тип </param>
        /// <param name="message">Пакет документов (XmlDocument)</param>
        // ReSharper disable once UnusedMember.Global
        void SaveSignedTransformedMessage(Enums.DocumentTransformType transformType, IDocument message);

        /// <summary>
        /// Получение подписи документа из БД
        /// </summary>
        /// <param name="documentInfo">Информация о документе</param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        byte[] GetSignature(IDocumentInfo documentInfo);

        /// <summary>
        /// Создание объекта с вложением
        /// </summary>
        /// <returns></returns>
        IUponRequestAttachment CreateAttachment();

        /// <summary>
        /// Прикрепление вложенных файлов
        /// </summary>
        void AttachUponRequestFiles(long uponRequestId, List<IUponRequestAttachment> attachments);

        /// <summary>
        /// Returns an IDocument built from the stored document with this id. The long id has the
        /// same type as IDocumentInfo.ID.
        /// </summary>
        IDocument GetCloneMessage(long id);
        /// <summary>
        /// Builds a ticket for the document with this id. Callers pass the error code and its text
        /// together, so keep the code and the description consistent.
        /// </summary>
        IDocument MakeTicket(long id, int errorCode, string errorDescription);
        /// <summary>
        /// The result is nullable, so callers must handle null when no code is found for the given
        /// header.
        /// </summary>
        int? GetMainCode(IDocumentInfo info);

        /// <summary>
        /// Взятие на регистрацию конкретного документа
        /// </summary>
        /// <param name="info">Информация о документе</param>
        IDocument AcceptRegistry(IDocumentInfo info);

        /// <summary>
        /// Отклонение регистрации конкретного документа
        /// </summary>
        /// <param name="info">Информация о документе</param>
        /// <param name="reason">Текст причины отклонения</param>
        IDocument RejectRegistry(IDocumentInfo info, string reason);

        /// <summary>
        /// The count is nullable. Treat null as "no value" rather than zero before doing arithmetic
        /// or displaying it.
        /// </summary>
        int? GetDocumentRegCount(Enums.DocumentStatus documentStatus);
        /// <summary>
        /// Returns the full list with no filter parameter. Callers get every providing term in one
        /// call.
        /// </summary>
        List<IProvidingTerm> GetAllProvidingTerms();

        /// <summary>
        /// Выгрузка документов в ЕИАС ФП и ОУ
        /// </summary>
        /// <param name="uponRequestId">Идентификатор документа</param>
        void ExportToEIAS(long uponRequestId);
    }
}
