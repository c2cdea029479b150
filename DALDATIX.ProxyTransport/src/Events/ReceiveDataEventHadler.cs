namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Обработчик события о получении от SFM документа Формату
    /// </summary>
    /// <param name="sender">Отправитель события</param>
    /// <param name="args">Аргументы события</param>
    public delegate void ReceiveDataEventHadler(object sender, ReceiveDataEventHadlerArgs args);
}
