namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Делегат обработки успешной отправки на транспорт
    /// </summary>
    /// <param name="sender">Объект, вызвавший событие</param>
    /// <param name="args">Аргументы события</param>
    public delegate void DocumentIsSentEventHandler(object sender, DocumentIsSentEventHandlerArgs args);
}
