namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Обработчик события о завершения обработки сообщения в транспорте.
    /// </summary>
    /// <param name="sender">Объект вызвавший событие.</param>
    /// <param name="args">Аргументы события.</param>
    public delegate void ReceiveDataProcessChangedEventHandler(object sender, ReceiveDataProcessChangedEventArgs args);
}
