using ConfigurationHandler.Base;
using ConfigurationHandler.Interfaces;
using System;
using System.ComponentModel;

namespace ConfigurationHandler
{
    /// <summary>
    /// Process-wide singleton over the shared settings file; call Initialize before the first
    /// property access, since the path is fixed then.
    /// </summary>
    public sealed class CustomSettings : CustomSettingsBase, ICustomSettings
    {
        #region FIELDS

        /// <summary>
        /// Built lazily under the base Locker, shared with all other settings work.
        /// </summary>
        private static CustomSettings _defaultInstance;

        private static string _productName;
        private static string _mainNamespace;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Private so Default is the only instance.
        /// </summary>
        private CustomSettings() { }

        #endregion

        #region METHODS

        #region IConfigurationBase IMPLEMENTATION

        /// <summary>
        /// Sets the names used to build the file path; after the path has been built, later calls
        /// do not move the file.
        /// </summary>
        public static void Initialize(string mainNamespace, string productName)
        {
            _productName = productName;
            _mainNamespace = mainNamespace;
        }

        /// <summary>
        /// Экземпляр класса для использования
        /// </summary>
        public static CustomSettings Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    lock (Locker)
                    {
                        if (_defaultInstance == null)
                            _defaultInstance = new CustomSettings();
                    }
                }
                return _defaultInstance;
            }
        }

        /// <summary>
        /// Forwards to the static method, so any caller through the interface changes the names for
        /// the single instance.
        /// </summary>
        void ICustomSettings.Initialize(string mainNamespace, string productName)
        {
            Initialize(mainNamespace, productName);
        }

        #endregion

        #endregion

        #region PROPERTIES

        #region Общие

        #region Язык интерфейса

        /// <summary>
        /// Ключ языка платформы (Например English, Russian)
        /// </summary>
        [DefaultValue("Russian")]
        public string Language
        {
            // Read through GetPropertyValue so the DefaultValue attribute is used when the key is
            // empty.
            get { return GetPropertyValue("Language"); }
            set { SetValue("Language", value); }
        }

        #endregion

        #region Url сервера Базы данных

        /// <summary>
        /// Url настроек сервера Базы данных
        /// </summary>
        public string OracleServer
        {
            // No default applies; an absent key reads as empty.
            get { return GetValue("OracleServer"); }
            set { SetValue("OracleServer", value); }
        }
        #endregion

        #region Ip-адрес SMTP сервера

        /// <summary>
        /// Ip-адрес SMTP сервера
        /// </summary>
        public string SMTPServer
        {
            get { return GetValue("SMTPServer"); }
            set { SetValue("SMTPServer", value); }
        }
        #endregion

        #region Обновление платформы

        /// <summary>
        /// Флаг обновления
        /// </summary>
        [DefaultValue(false)]
        public bool IsRunUpdate
        {
            // Convert.ToBoolean accepts only "True"/"False" in any case; another stored text
            // throws FormatException here.
            get { return Convert.ToBoolean(GetPropertyValue("IsRunUpdate")); }
            // Stored as "True" or "False", the form the getter parses.
            set { SetValue("IsRunUpdate", value.ToString()); }
        }

        /// <summary>
        /// Путь к файлу обновления платформы
        /// </summary>
        public string UpdatePath
        {
            // Plain GetValue: an empty path is returned as is.
            get { return GetValue("UpdatePath"); ; }
            set { SetValue("UpdatePath", value); }
        }

        /// <summary>
        /// Путь к файлу обновления модулей платформы
        /// </summary>
        public string UpdateModulesPath
        {
            get { return GetValue("UpdateModulesPath"); ; }
            set { SetValue("UpdateModulesPath", value); }
        }
        #endregion
        #region Мессенджер
        /// <summary>
        /// Порт подключения к сообщениям
        /// </summary>
        public string MessagerConnectionPort
        {
            get { return GetValue("MessagerConnectionPort"); }
            set { SetValue("MessagerConnectionPort", value); }
        }

        /// <summary>
        /// IP-Адрес для подключения к сообщениям
        /// </summary>
        public string MessagerIpAddress
        {
            get { return GetValue("MessagerIpAddress"); }
            set { SetValue("MessagerIpAddress", value); }
        }
        #endregion

        #region Путь к папке, в которую сохраняются ошибки в работе модуля платформы

        /// <summary>
        /// Путь к папке, в которую сохраняются ошибки в работе
        /// модуля платформы
        /// </summary>
        public string ErrorMessagesPath
        {
            get { return GetValue("ErrorMessagesPath"); }
            set { SetValue("ErrorMessagesPath", value); }
        }

        #endregion


        #endregion

        #region Высылка/Получение документов

        #region Путь для ВЫСЫЛКИ документов
        /// <summary>
        /// Путь для ВЫСЫЛКИ документов по умолчанию
        /// </summary>
        public string PathExportDocuments
        {
            get { return GetValue("PathExportDocuments"); }
            set { SetValue("PathExportDocuments", value); }
        }
        #endregion
        #region Путь для ПОЛУЧЕНИЯ документов
        /// <summary>
        /// Путь для ПОЛУЧЕНИЯ документов по умолчанию
        /// </summary>
        public string PathImportDocuments
        {
            get { return GetValue("PathImportDocuments"); }
            set { SetValue("PathImportDocuments", value); }
        }
        #endregion

        #region Организация по умолчанию
        /// <summary>
        /// Организация-отправитель по умолчанию
        /// </summary>
        public string ReceiverOrganisation
        {
            get { return GetValue("ReceiverOrganisation"); }
            set { SetValue("ReceiverOrganisation", value); }
        }

        #endregion

        #endregion

        #region Транспорты. Параметры отдельных транспортов и выбор транспорта по умолчанию

        #region Настройки КриптоПро

        /// <summary>
        /// Имя используемого провайдера КриптоПро
        /// </summary>
        public string CryptoProviderName
        {
            get { return GetValue("CryptoProviderName"); }
            set { SetValue("CryptoProviderName", value); }
        }

        /// <summary>
        /// Имя используемого профиля КриптоПро
        /// </summary>
        public string CryptoProfileName
        {
            get { return GetValue("CryptoProfileName"); }
            set { SetValue("CryptoProfileName", value); }
        }

        /// <summary>
        /// Fullpath пути к файлу *.crl
        /// </summary>
        public string CryptoCrlPathValue
        {
            get { return GetValue("CryptoCrlPathValue"); }
            set { SetValue("CryptoCrlPathValue", value); }
        }

        /// <summary>
        /// Путь к OCSP серверу.
        /// </summary>
        public string CryptoOcspServer
        {
            get { return GetValue("CryptoOcspServer"); }
            set { SetValue("CryptoOcspServer", value); }
        }

        /// <summary>
        /// Использовать ocsp прокси?
        /// </summary>
        [DefaultValue(false)]
        public bool CryptoUseOcspProxy
        {
            get { return Convert.ToBoolean(GetPropertyValue("CryptoUseOcspProxy")); }
            set { SetValue("CryptoUseOcspProxy", value.ToString()); }
        }

        /// <summary>
        /// Url прокси с OCSP сервера
        /// </summary>
        public string CryptoOcspProxyServer
        {
            get { return GetValue("CryptoOcspProxyServer"); }
            set { SetValue("CryptoOcspProxyServer", value); }
        }

        ///<summary>
        ///Порт прокси с OCSP сервера
        ///</summary>
        public string CryptoOcspProxyPort
        {
            // No DefaultValue on this property, so this behaves like GetValue except on a new
            // file.
            get { return GetPropertyValue("CryptoOcspProxyPort"); }
            set { SetValue("CryptoOcspProxyPort", value); }
        }

        /// <summary>
        /// Использовать DefaultCredentials
        /// </summary>
        [DefaultValue(false)]
        public bool CryptoOcspUseDefaultCredentials
        {
            get { return Convert.ToBoolean(GetPropertyValue("CryptoOcspUseDefaultCredentials")); }
            set { SetValue("CryptoOcspUseDefaultCredentials", value.ToString()); }
        }

        /// <summary>
        /// Имя пользователя прокси OCSP
        /// </summary>
        public string CryptoOcspProxyUserName
        {
            get { return GetValue("CryptoOcspProxyUserName"); }
            set { SetValue("CryptoOcspProxyUserName", value); }
        }

        /// <summary>
        /// Пароль пользователя для прокси OCSP
        /// </summary>
        public string CryptoOcspProxyUserPassword
        {
            get { return GetValue("CryptoOcspProxyUserPassword"); }
            set { SetValue("CryptoOcspProxyUserPassword", value); }
        }

        #endregion
        #region Настройки Fisti

        /// <summary>
        /// Путь к файлу ключа Fisti *.key
        /// </summary>
        public string FastiKeyPath
        {
            get { return GetValue("FastiKeyPath"); }
            set { SetValue("FastiKeyPath", value); }
        }

        /// <summary>
        /// Путь к папке временных файлов Fisti
        /// </summary>
        [DefaultValue(@"C:\WINDOWS\TEMP")]
        public string FastiTempPath
        {
            // On a new file the attribute path is written as the stored value.
            get { return GetPropertyValue("FastiTempPath"); }
            set { SetValue("FastiTempPath", value); }
        }

        /// <summary>
        /// Url сервера транспорта Fasti
        /// </summary>
        [DefaultValue("203.0.113.20")]
        public string FastiServer
        {
            get { return GetPropertyValue("FastiServer"); }
            set { SetValue("FastiServer", value); }
        }

        /// <summary>
        /// Порт сервера транспорта Fasti
        /// </summary>
        [DefaultValue(3021)]
        public string FastiPort
        {
            // The default is an int; GetValue stores it as the text "3021".
            get { return GetPropertyValue("FastiPort"); }
            set { SetValue("FastiPort", value); }
        }

        /// <summary>
        /// Таймаут сервера Fasti
        /// </summary>
        [DefaultValue(2000)]
        public string FastiTimeOut
        {
            // Stored as text from the int default, e.g. "2000"; callers parse it.
            get { return GetPropertyValue("FastiTimeOut"); }
            set { SetValue("FastiTimeOut", value); }
        }

        /// <summary>
        /// Локальный таймаут сервера Fasti
        /// </summary>
        [DefaultValue(600)]
        public string FastiLocalTimeOut
        {
            // Default 600 is stored as "600".
            get { return GetPropertyValue("FastiLocalTimeOut"); }
            set { SetValue("FastiLocalTimeOut", value); }
        }

        /// <summary>
        /// Флаг использования пассивного режима Fasti
        /// </summary>
        [DefaultValue(true)]
        public bool FastiPassiveMode
        {
            get { return Convert.ToBoolean(GetPropertyValue("FastiPassiveMode")); }
            set { SetValue("FastiPassiveMode", value.ToString()); }
        }

        /// <summary>
        /// Путь к библиотеке FtdCryptoProvIf.dll
        /// </summary>
        public string FastiDllPath
        {
            get { return GetValue("FastiDllPath"); }
            set { SetValue("FastiDllPath", value); }
        }



        #endregion
        #region Настройки Vista Codex

        /// <summary>
        /// Путь к библиотеке AST_Library.exe
        /// </summary>
        public string VistaDllPath
        {
            get { return GetValue("VistaDllPath"); }
            set { SetValue("VistaDllPath", value); }
        }

        /// <summary>
        /// Путь к директории, где сохранЯютЯ/читаютЯ *.ast/V*.vis файлы.
        /// </summary>
        public string VistaFileSystemLocalPath
        {
            get { return GetValue("VistaFileSystemLocalPath"); }
            set { SetValue("VistaFileSystemLocalPath", value); }
        }

        /// <summary>
        /// Url (сетевой адрес) сервера Vista.
        /// </summary>
        [DefaultValue("203.0.113.33")]
        public string VistaServerAddress
        {
            // Uses GetValue, so the DefaultValue attribute here is never applied.
            get { return GetValue("VistaServerAddress"); }
            set { SetValue("VistaServerAddress", value); }
        }

        /// <summary>
        /// Порт подключения к серверу Vista.
        /// </summary>
        public string VistaServerPort
        {
            get { return GetValue("VistaServerPort"); }
            set { SetValue("VistaServerPort", value); }
        }

        /// <summary>
        /// Имя агента транспорта для подключения к серверу Vista.
        /// </summary>
        public string VistaCspProfileName
        {
            // The stored key is "VistaCspName", not the property name; GetValue(name, type) would
            // not find this attribute by key.
            get { return GetValue("VistaCspName"); }
            set { SetValue("VistaCspName", value); }
        }

        /// <summary>
        ///  Строка с DN компонента транспорта, используемая для подключения к серверу Vista.
        /// </summary>
        public string VistaSelfDn
        {
            get { return GetValue("VistaSelfDn"); }
            set { SetValue("VistaSelfDn", value); }
        }

        /// <summary>
        /// Сетевой адрес CertStore
        /// </summary>
        public string VistaCertStoreAddress
        {
            get { return GetValue("VistaCertStoreAddress"); }
            set { SetValue("VistaCertStoreAddress", value); }
        }

        /// <summary>
        /// Порт подключения к CertStore
        /// </summary>
        public string VistaCertStorePort
        {
            get { return GetValue("VistaCertStorePort"); }
            set { SetValue("VistaCertStorePort", value); }
        }

        /// <summary>
        /// Срок хранения информации о сертификате в кэше в часах.
        /// </summary>
        public string VistaCertStoreValidTime
        {
            get { return GetValue("VistaCertStoreValidTime"); }
            set { SetValue("VistaCertStoreValidTime", value); }
        }

        /// <summary>
        /// No default; returned as stored text, empty when absent.
        /// </summary>
        public string VistaLocalTimeout
        {
            get { return GetValue("VistaLocalTimeout"); }
            set { SetValue("VistaLocalTimeout", value); }
        }

        public string VistaServerTimeout
        {
            get { return GetValue("VistaServerTimeout"); }
            set { SetValue("VistaServerTimeout", value); }
        }

        /// <summary>
        /// Тип прокси-сервера, использующегося для обращения к серверу Vista.
        /// </summary>
        [DefaultValue("0")]
        public string VistaProxyServerType
        {
            // Plain GetValue, so the "0" attribute is not applied; an absent key reads as empty.
            get { return GetValue("VistaProxyServerType"); }
            set { SetValue("VistaProxyServerType", value); }
        }

        /// <summary>
        /// IP-адрес прокси-сервера, использующегося для обращения к серверу Vista.
        /// </summary>
        public string VistaProxyServerAddress
        {
            get { return GetValue("VistaProxyServerAddress"); }
            set { SetValue("VistaProxyServerAddress", value); }
        }

        /// <summary>
        /// Порт прокси-сервера, использующегося для обращения к серверу Vista
        /// </summary>
        public string VistaProxyServerPort
        {
            get { return GetValue("VistaProxyServerPort"); }
            set { SetValue("VistaProxyServerPort", value); }
        }

        /// <summary>
        /// Имя пользователя для прокси-сервера, использующегося для обращения к серверу Vista.
        /// </summary>
        public string VistaProxyServerUsername
        {
            get { return GetValue("VistaProxyServerUsername"); }
            set { SetValue("VistaProxyServerUsername", value); }
        }

        /// <summary>
        /// Пароль для прокси-сервера, использующегося для обращения к серверу Vista.
        /// </summary>
        public string VistaProxyServerPassword
        {
            get { return GetValue("VistaProxyServerPassword"); }
            set { SetValue("VistaProxyServerPassword", value); }
        }

        /// <summary>
        /// Список исключенных из прокси адресов.
        /// </summary>
        public string VistaProxyServerExcludedAddresses
        {
            get { return GetValue("VistaProxyServerExcludedAddresses"); }
            set { SetValue("VistaProxyServerExcludedAddresses", value); }
        }

        #endregion

        /// <summary>
        /// Тип транспорта, используемый по умолчанию
        /// </summary>
        [DefaultValue("0")]
        public string TransportType
        {
            get
            {
                // Falls back to "0" in code instead of through the attribute, so the fallback is
                // not written to the file.
                var result = GetValue("TransportType");
                return !string.IsNullOrEmpty(result) ? result : "0";
            }
            set { SetValue("TransportType", value); }
        }

        /// <summary>
        /// Флаг автоматической(по таймеру) проверки входящих сообщений.
        /// </summary>
        [DefaultValue(false)]
        public bool IsCheckIncomingAuto
        {
            get { return Convert.ToBoolean(GetPropertyValue("IsCheckIncomingAuto")); }
            set { SetValue("IsCheckIncomingAuto", value.ToString()); }
        }

        /// <summary>
        /// Таймаут проверки входящих сообщений (в секундах)
        /// </summary>
        public string CheckIncomingInterval
        {
            // Seconds as text; empty when absent.
            get { return GetValue("CheckIncomingInterval"); }
            set { SetValue("CheckIncomingInterval", value); }
        }


        /// <summary>
        /// Таймаут отображения информационного окна "Новое сообщение", "успешная выгрузка документа" и т.д.
        /// Если 0 - постоянный показ инф. окна.
        /// </summary>
        [DefaultValue("0")]
        public string InformationWindowInterval
        {
            // Plain GetValue, so the attribute is not applied; an absent key reads as empty, not
            // "0".
            get { return GetValue("InformationWindowInterval"); }
            set { SetValue("InformationWindowInterval", value); }
        }

        #region GARRONO

        /// <summary>
        /// Сервер GARRONO
        /// </summary>
        public string GarronoServer
        {
            get { return GetValue("GarronoServer"); }
            set { SetValue("GarronoServer", value); }
        }

        /// <summary>
        /// Логин
        /// </summary>
        public string GarronoUser
        {
            get { return GetValue("GarronoUser"); }
            set { SetValue("GarronoUser", value); }
        }

        /// <summary>
        /// Пароль
        /// </summary>
        public string GarronoPassword
        {
            get { return GetValue("GarronoPassword"); }
            set { SetValue("GarronoPassword", value); }
        }


        #endregion

        #region Использование транспортов

        #region Web

        /// <summary>
        /// Использовать web-транспорт
        /// </summary>
        [DefaultValue(false)]
        public bool IsUseWebTransport
        {
            get { return Convert.ToBoolean(GetPropertyValue("IsUseWebTransport")); }
            set { SetValue("IsUseWebTransport", value.ToString()); }
        }

        #endregion
        #region GARRONO

        /// <summary>
        /// Использовать GARRONO-транспорт
        /// </summary>
        [DefaultValue(false)]
        public bool IsUseGarronoTransport
        {
            get { return Convert.ToBoolean(GetPropertyValue("IsUseGarronoTransport")); }
            set { SetValue("IsUseGarronoTransport", value.ToString()); }
        }


        #endregion
        #region Fasti

        /// <summary>
        /// Использовать транспорт Fasti
        /// </summary>
        [DefaultValue(false)]
        public bool IsUseFastiTransport
        {
            get { return Convert.ToBoolean(GetPropertyValue("IsUseFastiTransport")); }
            set { SetValue("IsUseFastiTransport", value.ToString()); }
        }


        #endregion
        #region Vista

        /// <summary>
        /// Использовать транспорт Vista
        /// </summary>
        [DefaultValue(false)]
        public bool IsUseVistaTransport
        {
            get { return Convert.ToBoolean(GetPropertyValue("IsUseVistaTransport")); }
            set { SetValue("IsUseVistaTransport", value.ToString()); }
        }
        #endregion

        /// <summary>
        /// Использовать транспорт ФЛП
        /// </summary>
        [DefaultValue(false)]
        public bool IsUseFileSystemTransport
        {
            get { return Convert.ToBoolean(GetPropertyValue("IsUseFileSystemTransport")); }
            set { SetValue("IsUseFileSystemTransport", value.ToString()); }
        }

        #endregion        

        #endregion

        /// <summary>
        /// Флаг трассировки провайдера базы данных
        /// </summary>
        [DefaultValue(false)]
        public bool DBProviderTraceEnabled
        {
            // Defaults to false through the attribute when absent or on a new file.
            get { return Convert.ToBoolean(GetPropertyValue("DBProviderTraceEnabled")); }
            set { SetValue("DBProviderTraceEnabled", value.ToString()); }
        }

        #endregion        
        #region PRIVATE API

        /// <summary>
        /// Passes the runtime type, so attributes are looked up on CustomSettings properties by the
        /// exact key name.
        /// </summary>
        private string GetPropertyValue(string propertyName)
        {
            return GetValue(propertyName, GetType());
        }

        #endregion

        #region ICustomSettingNative IMPLEMENTATION
        /// <summary>
        /// Null until Initialize runs, which makes IsInitialize false.
        /// </summary>
        public override string ProductName { get { return _productName; } }
        protected override string MainNamespace { get { return _mainNamespace; } }

        #endregion
    }
}
