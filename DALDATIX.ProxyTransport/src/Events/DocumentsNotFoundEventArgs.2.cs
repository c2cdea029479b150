namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Аргументы события отказа для Форматa по причнию - документов не найдено
    /// </summary>
    public class DocumentsNotFoundEventArgs
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="message">Сообщение</param>
        public DocumentsNotFoundEventArgs(string message)
        {
            // The message is stored as given, including null.
            _message = message;
        }

        #region <<Свойства>>
        /// <summary>
        /// Сообщение
        /// </summary>
        public string Message
        {
            get { return _message; }
        }
        #endregion
        #region <<Приватные члены>>
        private readonly string _message;
        #endregion
    }
}
