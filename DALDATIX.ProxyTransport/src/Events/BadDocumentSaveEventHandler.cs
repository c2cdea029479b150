namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Делегат обработки события неотправленного в транспорт сообщения
    /// </summary>
    /// <param name="sender">Отправитель</param>
    /// <param name="args">Параметры события</param>
    public delegate void BadDocumentSaveEventHandler(object sender, BadDocumentSaveEventArgs args);
}
