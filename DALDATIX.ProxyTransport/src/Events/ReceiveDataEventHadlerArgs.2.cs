using System;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Аргументы события для сообщения Форматом о получении от SFM документа
    /// </summary>
    public class ReceiveDataEventHadlerArgs : EventArgs
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="message">Сообщение</param>
        /// <param name="status">Статус проверки подписи</param>
        /// <param name="transportSignMessage">Сообщение транспорта</param>
        /// <param name="transportSignMessageSignature">Подпись сообщения транспорта</param>
        /// <param name="messageSignatures">Подписи сообщения</param>
        public ReceiveDataEventHadlerArgs(string message, SignatureValidateStatus status, byte[] transportSignMessage,
                                          byte[] transportSignMessageSignature, byte[] messageSignatures)
        {
            // All values are stored as given; the byte arrays are shared with the caller, so
            // changes by either side are visible to the other.
            _message = message;
            _status = status;
            _transportSignMessage = transportSignMessage;
            // The constructor parameter order differs from the field order: the transport
            // signature comes before the message signatures.
            _messageSignatures = messageSignatures;
            _transportSignMessageSignature = transportSignMessageSignature;
        }

        #region <<Свойства>>
        /// <summary>
        /// Сообщение
        /// </summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// Статус проверки подписи
        /// </summary>
        public SignatureValidateStatus Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Сообщение транспорта
        /// </summary>
        public byte[] TransportSignMessage
        {
            get { return _transportSignMessage; }
        }

        /// <summary>
        /// Подпись сообщения транспорта
        /// </summary>
        public byte[] TransportSignMessageSignature
        {
            get { return _transportSignMessageSignature; }
        }

        /// <summary>
        /// Подписи сообщения
        /// </summary>
        public byte[] MessageSignatures
        {
            get { return _messageSignatures; }
        }

        #endregion
        #region <<Приватные члены>>
        private readonly string _message;
        private readonly SignatureValidateStatus _status;
        private readonly byte[] _transportSignMessage;
        private readonly byte[] _transportSignMessageSignature;
        private readonly byte[] _messageSignatures;
        #endregion
    }
}
