using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Аргументы события для реализации обязательаной проверки проиницилизированности траспорта.
    /// </summary>
    public class TransportCheckIncomingStatusChangedEventArgs
    {
        #region << Конструктор >>
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="oldStatus">Старый статус.</param>
        /// <param name="newStatus">Новый статус.</param>
        public TransportCheckIncomingStatusChangedEventArgs(ProxyTransportStatus oldStatus, ProxyTransportStatus newStatus)
        {
            // Both statuses are kept so a handler can react to the specific transition, for
            // example from Wait to WorkAutomatic.
            _oldStatus = oldStatus;
            _newStatus = newStatus;
        }
        #endregion

        #region << Свойства >>
        /// <summary>
        /// Старый статус.
        /// </summary>
        public ProxyTransportStatus OldStatus
        {
            get { return _oldStatus; }
        }

        /// <summary>
        /// Новый статус.
        /// </summary>
        public ProxyTransportStatus NewStatus
        {
            get { return _newStatus; }
        }
        #endregion

        #region << Приватные члены >>
        private readonly ProxyTransportStatus _oldStatus;
        private readonly ProxyTransportStatus _newStatus;
        #endregion
    }
}
