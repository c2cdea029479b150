namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Делегат для обработки изменения сотояния опроса транспорта.
    /// </summary>
    /// <param name="sender">Объект, вызвавший событие.</param>
    /// <param name="args">Аргументы события.</param>
    public delegate void TransportCheckIncomingStatusChangedEventHandler(object sender, TransportCheckIncomingStatusChangedEventArgs args);
}
