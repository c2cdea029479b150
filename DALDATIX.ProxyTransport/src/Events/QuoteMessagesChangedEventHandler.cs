namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Обработчик события изменения количества неотправленных в транспорт сообщений
    /// </summary>
    /// <param name="sender">Отправитель события</param>
    /// <param name="args">Аргументы события</param>
    public delegate void QuoteMessagesChangedEventHandler(object sender, QuoteMessagesChangedEventArgs args);
}
