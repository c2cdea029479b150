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
        Transfer
    }
}
