namespace FtpFastiWrapper.Enums
{
    /// <summary>
    /// Тип подключения к фасти
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Прием
        /// </summary>
        Receive,

        /// <summary>
        /// Отправка
        /// </summary>
        Transfer,

        // Имена, под которыми транспорт запрашивает те же два режима (библиотека знает только прием и отправку)

        /// <summary>
        /// Отправка пакета документов
        /// </summary>
        Send = Transfer,

        /// <summary>
        /// Отправка документа при автоматической работе
        /// </summary>
        AutoCheck = Transfer,

        /// <summary>
        /// Отправка через центр управления
        /// </summary>
        CtrlCenter = Transfer,

        /// <summary>
        /// Проверка входящих
        /// </summary>
        Check = Receive,

        /// <summary>
        /// Получение архива с сервера
        /// </summary>
        Free = Receive
    }
}
