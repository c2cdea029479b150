namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Обработчик события, указывающего количество данных, которые будут получены в транспорте.
    /// </summary>
    /// <param name="sender">Объект, вызвавший событие.</param>
    /// <param name="args">Агрументы события.</param>
    public delegate void ReceiveDataAllCountEventHadler(object sender, ReceiveDataAllCountEventArgs args);
}
