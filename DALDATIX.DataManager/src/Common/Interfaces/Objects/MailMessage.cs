using System.Collections.Generic;
using DALDATIX.DataManager.DataObjects;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Сообщение
    /// </summary>
    public class MailMessage
    {
        /// <summary>
        /// Both constructors create AttachFileList, so callers can add attachments straight away
        /// without a null check. The public setter can still replace the list, including with null.
        /// </summary>
        public MailMessage()
        {
            this.AttachFileList = new List<FileOpenInformations>();
        }

        /// <summary>
        /// The receiver is stored exactly as passed. A null receiver is accepted here and is not
        /// checked.
        /// </summary>
        public MailMessage(MailReceiver receiver)
        {
            this.AttachFileList = new List<FileOpenInformations>();
            Receiver = receiver;
        }

        /// <summary>
        /// Тема
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Получатель сообщения
        /// </summary>
        public MailReceiver Receiver { get; set; }

        /// <summary>
        /// Текст сообщения
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Прикрепленные файлы
        /// </summary>
        public List<FileOpenInformations> AttachFileList { get; set; }

        /// <summary>
        /// мыло отправителя
        /// </summary>
        public string SenderEmail { get; set; }

        /// <summary>
        /// Настройка СМТП - логин
        /// </summary>
        public string SmtpLogin { get; set; }

        /// <summary>
        /// Настройка СМТП - пароль
        /// </summary>
        public string SmtpPassword { get; set; }

        /// <summary>
        /// Направлять по email
        /// </summary>
        public bool TransportEmail { get; set; }

        /// <summary>
        /// Направляеть на ЦФМ
        /// </summary>
        public bool TransportWebVELVAZO { get; set; }
    }
}
