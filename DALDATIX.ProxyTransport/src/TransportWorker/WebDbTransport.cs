/*
 * Adapts the shared database transport for the WEB SFM side: it fixes the type, the name and the
 * document directions, adds configuration checks after the base initialisation, and lets Connect
 * succeed only once those checks have passed.
 */
using FtpFastiWrapper.Enums;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Helper;
using System;

namespace DALDATIX.ProxyTransport.TransportWorker
{
    /// <summary>
    /// Транспорт WEB SFM
    /// </summary>
    internal class WebDbTransport : BaseDbTransport
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dbTransportConfig">Конфигурация SFM WEB-транспорт</param>
        /// <param name="documentConverter">Конвертер документов</param>
        public WebDbTransport(DbTransportConfig dbTransportConfig, IDocumentConverter documentConverter)
            : base(dbTransportConfig, documentConverter)
        {
            // The name is fixed in the constructor rather than taken from configuration.
            CurrentName = "КФМ";
        }

        #region <<Свойства>>
        /// <summary>
        /// Тип транспорта
        /// </summary>
        public override TransportType TransportType
        {
            get
            {
                return TransportType.WebSfm;
            }
        }
        #endregion

        /// <summary>
        /// Направление исходящих документов в таблице DALDATIX_DocumentDirection 
        /// </summary>
        protected override int SenderDirection
        {
            get
            {
                // Outgoing and incoming documents use the same direction value, 2.
                return 2;
            }
        }

        /// <summary>
        /// Направление входящих документов в таблице DALDATIX_DocumentDirection 
        /// </summary>
        protected override int ReceiveDirection
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Holds the reason Init failed; Connect shows it.
        /// </summary>
        string _initErrorMessage = string.Empty;
        public override void Init()
        {
            // Reset first so a failed repeat Init disables the transport; an exception from
            // base.Init becomes the stored message.
            _isInit = false;

            try
            {
                base.Init();
            }
            catch (Exception ex)
            {
                _initErrorMessage = "Ошибка инициализации WEB транспорта" + ex.Message + "\n";
                return;
            }

            // Checked after base.Init, so the base initialisation runs even when these settings
            // are missing.
            if (_dbTransportConfig == null || _dbTransportConfig.ErrorManager == null || _dbTransportConfig.TransportManager == null)
            {
               _initErrorMessage = "Не указаны настройки для инициализации. Обратитесь к разработчиками"; 
               return;
            }

            if (string.IsNullOrEmpty(_dbTransportConfig.ProfileName))
            {
               _initErrorMessage = "Ошибка инициализации WEB транспорта: не указано имя профайла"; 
               return;
            }

            _isInit = true;
        }

        /// <summary>
        /// No network work is done here; the result reflects only whether Init succeeded.
        /// </summary>
        public override bool Connect(ConnectionType connectionType)
        {
            if (!_isInit)
            {
                if (IsCheckIncomingAuto == false)
                {
                    // The failure reason goes to the status text rather than to an error window,
                    // and only outside automatic mode.
                    InformationHelper.StatusText = "Fasti v. 2. Транспорт не проинициализирован\n    " + _initErrorMessage + "\n";
                }

                return false;
            }

            return true;
        }
    }
}
