namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Делегат обработки события отсутствия сообщения, для отправки в транспорт
    /// </summary>
    /// <param name="sender">Объект, вызвавший событие</param>
    /// <param name="args">Аргументы события</param>
    public delegate void DocumentsNotFoundTransprotEventHandler(object sender, DocumentsNotFoundTransprotEventArgs args);
}
