using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Объект короткого объекта сообщения из базы ЕИАС ПП и ОУ
    /// </summary>
    public interface IDbTransportShortMessage
    {
        /// <summary>
        /// Имя файла, наименование макета
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Дата получения документа (ЕИАС ПП и ОУ)
        /// </summary>
        DateTime? IncomingDate { get; set; }

        /// <summary>
        /// Отправитель (код СФМ)
        /// </summary>
        string Sender { get; set; }

    }
}
