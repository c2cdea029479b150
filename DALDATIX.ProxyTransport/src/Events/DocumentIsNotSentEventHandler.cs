namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Обработчик события отказа Форматом отправки на транспорт
    /// </summary>
    /// <param name="sender">Отправитель события</param>
    /// <param name="args">Аргументы события</param>
    public delegate void DocumentIsNotSentEventHandler(object sender, DocumentIsNotSentEventArgs args);
}
