/*
 * Stores an outgoing mail step by step under one long id. GetMailID supplies the id, so it comes
 * first. SaveMailBody, SaveMailAttachmentFile and SaveReceiver then attach the text, the files and
 * the recipients under that id, and SaveSendedMail takes the same id last. GetVELVAZOContacts
 * finds recipients that match a sample IMailReceiver.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс сохранения сообщеий в таблицы СФМ
    /// </summary>
    public interface IEmailSendManager
    {
        /// <summary>
        /// Получить список учредителей
        /// </summary>
        /// <returns></returns>
        List<IMailReceiver> GetVELVAZOContacts(IMailReceiver findeData, int emailYesNo);

        long GetMailID();

        void SaveMailBody(long IdEmail, string eMailSubject, string eMailText);

        /// <summary>
        /// The file size is passed as a string, not a number.
        /// </summary>
        void SaveMailAttachmentFile(long IdEmail, string fileName, string fileType, string fileSize, DateTime fileDate, string filePath);

        void SaveReceiver(long IdEmail, long IdSFM, long IdContact, int idTransport);
        
        void SaveSendedMail(long IdEmail);
    }
}
