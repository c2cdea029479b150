namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Событие для указания количества данных, которые будут получены в транспорте.
    /// </summary>
    public class ReceiveDataAllCountEventArgs
    {
        #region << Конструктор >>
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="countMessages">Количество сообщений.</param>
        public ReceiveDataAllCountEventArgs(int countMessages)
        {
            // This is the full number of files listed on the server, before any filtering by type.
            _countMessages = countMessages;
        }
        #endregion

        #region << Свойства >>
        /// <summary>
        /// Количество сообщений.
        /// </summary>
        public int CountMessages
        {
            get { return _countMessages; }
        }
        #endregion

        #region << Приватные члены >>
        private readonly int _countMessages;
        #endregion
    }
}
