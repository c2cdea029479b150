namespace DALDATIX.ProxyTransport.Enums
{
    /// <summary>
    /// Состояние транспорта
    /// </summary>
    public enum ProxyTransportStatus
    {
        /// <summary>
        /// Транспорт работает автоматически
        /// </summary>
        WorkAutomatic,
        /// <summary>
        /// Логический режим работы
        /// </summary>
        WorkLogic,
        ///<summary>
        ///<para>
        /// Состояние ожидания (транспорт работает автоматически, интервал повторного опроса шлюза уже установлен и транспорт ожидает повторной выборки)
        ///</para>
        ///</summary>
        Wait,
        /// <summary>
        /// Ошибка транспорта
        /// </summary>
        Error,
        /// <summary>
        /// Идёт ускоренная (booster) отправка или проверка
        /// </summary>
        Booster,
        /// <summary>
        /// Идёт проверка входящих
        /// </summary>
        CheckIncoming
    }
}
