/*
 * Declares typed access to the application's settings, each property backed by a string entry in
 * the appSettings section of a file under the user's local application data folder. Getters read
 * through a cache filled from that file, setters change the entry and record it as pending, and
 * nothing reaches disk until Save. Ports, timeouts and intervals stay strings for callers to
 * parse, and booleans are stored as "True" or "False".
 */
namespace ConfigurationHandler.Interfaces
{
    public interface ICustomSettings : IConfigurationBase
    {
        #region Инициализация

        /// <summary>
        /// Sets the names used in the path
        /// LocalApplicationData\mainNamespace\productName\productName.config, so "Ns" and "App"
        /// give \Ns\App\App.config. Call it before first access: the path is built once and kept,
        /// and IsInitialize stays false while either name is empty.
        /// </summary>
        void Initialize(string mainNamespace, string productName);

        #endregion

        #region Общие

        #region Язык интерфейса

        /// <summary>
        /// Ключ языка платформы (Например English, Russian)
        /// </summary>
        string Language { get; set; }
        #endregion

        #region Url сервера Базы данных

        string OracleServer { get; set; }

        #endregion

        #region Ip-адрес SMTP сервера

        string SMTPServer { get; set; }

        #endregion

        #region Обновление платформы

        /// <summary>
        /// The implementation reads flags with Convert.ToBoolean and falls back to the DefaultValue
        /// attribute when the entry is empty, so an unset flag reads false here and that default is
        /// recorded as a pending change.
        /// </summary>
        bool IsRunUpdate { get; set; }

        string UpdatePath { get; set; }

        string UpdateModulesPath { get; set; }

        #endregion
        #region Мессенджер

        /// <summary>
        /// Порт подключения к сообщениям
        /// </summary>
        string MessagerConnectionPort { get; set; }

        /// <summary>
        /// IP-Адрес для подключения к сообщениям
        /// </summary>
        string MessagerIpAddress { get; set; }

        #endregion

        #region Путь к папке, в которую сохраняются ошибки в работе модуля платформы

        string ErrorMessagesPath { get; set; }

        #endregion

        #endregion

        #region Высылка/Получение документов

        #region Путь для ВЫСЫЛКИ документов

        string PathExportDocuments { get; set; }

        #endregion
        #region Путь для ПОЛУЧЕНИЯ документов

        string PathImportDocuments { get; set; }

        #endregion

        #region Организация по умолчанию

        string ReceiverOrganisation { get; set; }

        #endregion

        #endregion

        #region Транспорты. Параметры отдельных транспортов и выбор транспорта по умолчанию

        #region Настройки Fisti

        string FastiKeyPath { get; set; }

        /// <summary>
        /// Unset, this reads back its DefaultValue from the implementation, which is also stored as
        /// pending; the same holds for the server, port and both timeouts below.
        /// </summary>
        string FastiTempPath { get; set; }

        string FastiServer { get; set; }

        /// <summary>
        /// The default is an integer attribute turned into text, so an unset port reads "3021".
        /// </summary>
        string FastiPort { get; set; }

        string FastiTimeOut { get; set; }

        string FastiLocalTimeOut { get; set; }

        bool FastiPassiveMode { get; set; }

        string FastiDllPath { get; set; }

        #endregion

        #region Настройки Vista Codex

        string VistaDllPath { get; set; }

        string VistaFileSystemLocalPath { get; set; }

        string VistaServerAddress { get; set; }

        string VistaServerPort { get; set; }

        /// <summary>
        /// Backed by the entry key VistaCspName rather than a key matching the property name.
        /// </summary>
        string VistaCspProfileName { get; set; }

        string VistaSelfDn { get; set; }

        string VistaCertStoreAddress { get; set; }

        string VistaCertStorePort { get; set; }

        string VistaCertStoreValidTime { get; set; }

        string VistaLocalTimeout { get; set; }

        string VistaServerTimeout { get; set; }

        string VistaProxyServerType { get; set; }

        string VistaProxyServerAddress { get; set; }

        string VistaProxyServerPort { get; set; }

        string VistaProxyServerUsername { get; set; }

        string VistaProxyServerPassword { get; set; }

        string VistaProxyServerExcludedAddresses { get; set; }

        #endregion

        /// <summary>
        /// The implementation returns "0" when the entry is empty, without storing that value.
        /// </summary>
        string TransportType { get; set; }

        bool IsCheckIncomingAuto { get; set; }

        string CheckIncomingInterval { get; set; }

        string InformationWindowInterval { get; set; }

        #region GARRONO

        string GarronoServer { get; set; }

        string GarronoUser { get; set; }

        string GarronoPassword { get; set; }


        #endregion

        #region Использование транспортов

        #region Web

        bool IsUseWebTransport { get; set; }

        #endregion
        #region GARRONO

        bool IsUseGarronoTransport { get; set; }

        #endregion
        #region FASTI

        bool IsUseFastiTransport { get; set; }

        #endregion
        #region VISTA

        bool IsUseVistaTransport { get; set; }
        #endregion
        #region FILESYSTEM

        bool IsUseFileSystemTransport { get; set; }

        #endregion

        #endregion
        #region CryptoPro

        string CryptoProviderName { get; set; }

        string CryptoProfileName { get; set; }

        string CryptoCrlPathValue { get; set; }

        string CryptoOcspServer { get; set; }

        bool CryptoUseOcspProxy { get; set; }

        string CryptoOcspProxyServer { get; set; }

        string CryptoOcspProxyPort { get; set; }

        bool CryptoOcspUseDefaultCredentials { get; set; }

        string CryptoOcspProxyUserName { get; set; }

        string CryptoOcspProxyUserPassword { get; set; }

        #endregion
        #endregion
        /// <summary>
        /// Also used as the folder and file name of the settings file.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Read-only here; the implementation's setter is reachable through the concrete
        /// CustomSettings type.
        /// </summary>
        bool DBProviderTraceEnabled { get; }
    }
}
