namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Обработчик события указания Форматом отсутствия документов должных отправлятся
    /// </summary>
    /// <param name="sender">Отправитель события</param>
    /// <param name="args">Аргументы события</param>
    public delegate void DocumentsNotFoundEventHandler(object sender, DocumentsNotFoundEventArgs args);
}
