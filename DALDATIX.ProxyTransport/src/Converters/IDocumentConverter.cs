using System.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.Converters
{
    /// <summary>
    /// Интерфейс для преобразования входящих документов из определенного формата в формат транспорта
    /// </summary>
    public interface IDocumentConverter
    {
        /// <summary>
        /// Преобразование документа в формат транспорта
        /// </summary>
        /// <param name="originalDocument">Оригинальный документ</param>
        /// <param name="sender">Отправитель</param>
        /// <param name="receiver">Получатель</param>
        /// <param name="needToSign">Нужно ли подписывать</param>
        /// <param name="transportType">Тип транспорта(та сторона транспорта по внешнему коду, откуда пришел документ)</param>
        /// <returns>Документ в формате транспорта</returns>
        XmlDocument DocumentToConvert (XmlDocument originalDocument, string sender, string receiver, bool needToSign, TransportType transportType);

        /// <summary>
        /// Конвертация в формат документов системы
        /// </summary>
        /// <param name="convert">Конвертируемый объект</param>
        /// <param name="transportType">Извлеченное значение типа транспорта из xml</param>
        /// <returns>Документ в формате системы</returns>
        XmlDocument ConvertToDocument(XmlDocument convert, out int? transportType);

        /// <summary>
        /// Проверка подписи
        /// </summary>
        /// <param name="convert">Документ</param>
        /// <returns>Статус проверки подписи</returns>
        SignatureValidateStatus Verify(XmlDocument convert);
    }
}
