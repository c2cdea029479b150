namespace DALDATIX.ProxyTransport.Enums
{
    /// <summary>
    /// Тип сообщения для информационного окна
    /// </summary>
    public enum TransportInformationType
    {
        /// <summary>
        /// Нормальное сообщение
        /// </summary>
        Normal,
        /// <summary>
        /// Сообщение об ошибке
        /// </summary>
        Error,
        /// <summary>
        /// Успешное сообщение
        /// </summary>
        Success
    }
}
