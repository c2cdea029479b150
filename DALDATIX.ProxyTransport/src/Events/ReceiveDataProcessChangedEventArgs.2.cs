namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Аргументы события указывающего на завершения обработки сообщения в транспорте.
    /// </summary>
    public class ReceiveDataProcessChangedEventArgs
    {
        #region << Конструктор >>
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="countComplete">Количество обработанных сообщений на данный момент.</param>
        public ReceiveDataProcessChangedEventArgs(int countComplete)
        {
            // This is a running position in the server list, counting skipped and failed items as
            // well as processed ones.
            _countComplete = countComplete;
        }
        #endregion

        #region << Свойства >>
        /// <summary>
        /// Количество обработанных сообщений на данный момент.
        /// </summary>
        public int CountComplete
        {
            get { return _countComplete; }
        }
        #endregion

        #region << Приватные члены >>
        private readonly int _countComplete;
        #endregion

    }
}
