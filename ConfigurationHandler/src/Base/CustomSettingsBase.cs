using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using ConfigurationHandler.Events;
using ConfigurationHandler.Helper;
using ConfigurationHandler.Interfaces;

namespace ConfigurationHandler.Base
{
    /// <summary>
    /// Base for settings kept in the appSettings section of one mapped .config file; values are
    /// strings, typed access is left to derived classes.
    /// </summary>
    public abstract class CustomSettingsBase : IConfigurationBase
    {
        #region FIELDS

        /// <summary>
        /// Read cache of appSettings values; filled on first read and on every write, and cleared
        /// only by Reload.
        /// </summary>
        private readonly Dictionary<string, string> _propertyStorage = new Dictionary<string,string>();
        /// <summary>
        /// Keys changed since the last successful save, one entry per key holding the latest value;
        /// a non-empty list is what lets Save and Reload act at all.
        /// </summary>
        protected List<CustomProperty> _changesProperties = new List<CustomProperty>();

        /// <summary>
        /// Событие вызывающееся при сохранении конфига. Так же срабатывает когда конфиг создается "с нуля".
        /// </summary>
        private event CustomSettingsSavingEventHandler _saving;

        /// <summary>
        /// Объект синхронизации для потокобезопасной работы с классом
        /// </summary>
        protected static readonly object Locker = new object();

        /// <summary>
        /// Путь к файлу конфигурации (*.config)
        /// </summary>
        private string _filePath;

        /// <summary>
        /// Описывает конфигурационный файл (*.config)
        /// </summary>
        private ExeConfigurationFileMap _fileMap;

        /// <summary>
        /// Определяет конфигурационный файл, который является базой для экземпляра класса System.Configuration.Configuration
        /// </summary>
        private Configuration _manager;

        #endregion

        #region METHODS

        #region IConfigurationBase IMPLEMENTATION

        public abstract string ProductName { get; }
        protected abstract string MainNamespace { get; }

        /// <summary>
        /// Добавляет значение свойства класса или обновляет Value, если ключ(свойство) уже имеется.
        /// </summary>
        /// <param name="key">Название свойства. Или ключ в массиве свойств</param>
        /// <param name="value">Значение свойства. Без учета типов данных</param>
        virtual public void SetValue(string key, string value)
        {
            // When the file could not be opened, writes are dropped silently.
            if (_manager == null)
                return;

            // Exists reads _manager directly, so this check must stay after the null guard.
            if (Exists(key))
            {
                // Writing an equal value is a no-op, so it neither marks the key changed nor
                // raises the saving event later.
                if (_manager.AppSettings.Settings[key].Value != value)
                {
                    _manager.AppSettings.Settings[key].Value = value;
                    AddChangeProperty(key, value);
                    ChangeStorage(key, value);
                }
            }
            else
                AddValue(key, value);
        }

        /// <summary>
        /// Добавляет значение свойства класса
        /// </summary>
        /// <param name="key">Название свойства. Или ключ в массиве свойств</param>
        /// <param name="value">Значение свойства. Без учета типов данных</param>
        virtual public void AddValue(string key, string value)
        {
            // A null manager means the file failed to open; the value is neither stored nor
            // cached.
            if (_manager == null)
                return;

            // Called by SetValue only for absent keys; calling it directly with a key that already
            // exists leaves the choice to the appSettings collection.
            _manager.AppSettings.Settings.Add(key, value);
            AddChangeProperty(key, value);
            ChangeStorage(key, value);
        }

        /// <summary>
        /// Upsert so cache writes never throw on a duplicate key.
        /// </summary>
        private void ChangeStorage(string property, string value)
        {
            if (_propertyStorage.ContainsKey(property))
                _propertyStorage[property] = value;
            else
                _propertyStorage.Add(property, value);
        }

        private bool GetValueFromStorage(string property, out string value)
        {
            return _propertyStorage.TryGetValue(property, out value);
        }

        /// <summary>
        /// Событие, вызывающееся при сохранении конфига. Так же срабатывает когда конфиг создается "с нуля".
        /// </summary>
        public event CustomSettingsSavingEventHandler SettingsSaving
        {
            add
            {
                lock (Locker)
                {
                    _saving += value;
                }
            }

            remove
            {
                lock (Locker)
                {
                    _saving -= value;
                }
            }
        }

        /// <summary>
        /// Возвращает значение свойства класса
        /// </summary>
        /// <param name="key">Название свойства. Или ключ в массиве свойств</param>
        /// <returns>Значение свойства. Без учета типов данных</returns>
        virtual public string GetValue(string key)
        {
            // Without an open file every key reads as empty, which the typed getters then treat as
            // "no value".
            if (_manager == null)
                return string.Empty;

            string value;
            // A key missing from the file is cached as empty, so later reads skip the file until
            // Reload.
            if (!GetValueFromStorage(key, out value))
            {
                value = Exists(key) ? Manager.AppSettings.Settings[key].Value : string.Empty;
                ChangeStorage(key, value);
            }
            return value;
        }

        /// <summary>
        /// Reads a key and, if it is empty or the file was just created, falls back to the
        /// DefaultValueAttribute on the member of classType with the same name.
        /// </summary>
        public string GetValue(string propertyName, Type classType)
        {
            string value = GetValue(propertyName);
            // On a new file the default wins over any value not set since the last save, so the
            // attribute values are written on first use.
            if (string.IsNullOrEmpty(value) || (IsNewConfig && !_changesProperties.Exists(p => p.Name == propertyName)))
            {
                var members = classType.GetMember(propertyName);                
                foreach (var info in members)
                {
                    var attributes = info.GetCustomAttributes(typeof(DefaultValueAttribute), false);
                    if (attributes.Length > 0)
                    {
                        // ToString turns non-string defaults into text, e.g. false becomes "False"
                        // and 3021 becomes "3021"; a null attribute value would throw here.
                        var result = ((DefaultValueAttribute) attributes[0]).Value.ToString();
                        if(!string.IsNullOrEmpty(result))
                        {
                            // The default is written through SetValue, so it is marked changed and
                            // reaches the file on the next Save.
                            SetValue(propertyName, result);
                            return result;
                        }
                        // An empty default leaves the empty value as is and ends the search at the
                        // first attributed member.
                        return value;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Сохраняет любые изменения внесенные классом при любом действии пользователя.
        /// </summary>
        virtual public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// isAppClosing true saves without raising SettingsSaving, so subscribers are not called
        /// during shutdown.
        /// </summary>
        public void Save(bool isAppClosing)
        {
            if (_manager == null)
                return;

            // With nothing changed, Save does not touch the file and IsNewConfig stays true.
            if (_changesProperties.Count > 0)
            {
                try
                {
                    lock (Locker)
                    {
                        // Full mode writes all settings, including the defaults filled in from
                        // attributes.
                        _manager.Save(ConfigurationSaveMode.Full);

                        if (IsNewConfig)
                            IsNewConfig = false;

                        // Handlers run inside the lock and receive the live change list, which is
                        // cleared right after they return.
                        if (!isAppClosing)
                            InvokeSaving(new CustomSettingsSavingEventArgs(_changesProperties));

                        // Only reached after a successful write; on failure the changes stay
                        // queued for the next Save.
                        _changesProperties.Clear();
                    }
                }
                catch (ConfigurationErrorsException ex)
                {
                    // Errors are shown to the user and swallowed, so callers cannot tell a failed
                    // save from a successful one.
                    NativeMethods.ShowErrorMessage("Ошибка сохранения конфигурационного файла : " + ex.Message);
                }
                catch (Exception ex)
                {
                    NativeMethods.ShowErrorMessage("Ошибка сохранения конфигурационного файла : " + ex.Message);
                }
            }            
        }

        /// <summary>
        /// Отменяет любые действия пользователя. В результате чего в памяти будут находится данные из ранее заполенного и действующего конфигурационного файла.
        /// </summary>
        virtual public void Reload()
        {
            // With no pending changes there is nothing to discard, so the file is not reopened.
            if (_manager == null || _changesProperties.Count == 0)
                return;

            lock (Locker)
            {
                _changesProperties.Clear();
                _propertyStorage.Clear();
                // Clearing the map as well reruns FileMap, which also recomputes IsNewConfig from
                // whether the file exists.
                _fileMap = null;
                _manager = null;
                // Reopens the file; may be null again if opening fails.
                _manager = Manager;
            }
        }

        virtual public bool IsInitialize
        {
            // Reading Manager here opens the file as a side effect, so the first check can show an
            // error box.
            get { return !string.IsNullOrEmpty(ProductName) && !string.IsNullOrEmpty(MainNamespace) && Manager != null; }
        }

        #endregion

        #region AddonProperty and AddonMethods

        /// <summary>
        /// Папка локальных данных программы. То же значение получается при использовании Environment.SpecialFolder.LocalApplicationData
        /// </summary>
        protected static string LocalApplicationData
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
        }

        /// <summary>
        /// Полный путь к файлу конфигурации
        /// </summary>
        protected virtual string FilePath
        {
            get
            {
                // Double-checked lazy build; the path is fixed on first use, so Initialize must
                // run before any access.
                if (string.IsNullOrEmpty(_filePath))
                {
                    lock (Locker)
                    {
                        if (string.IsNullOrEmpty(_filePath))
                            _filePath = LocalApplicationData + "\\" + MainNamespace + "\\" + ProductName + "\\" +
                                        ProductName + ".config";
                    }
                }
                return _filePath;
            }
        }

        /// <summary>
        /// Свойство хранит информацию о состоянии файла конфигурации. Если файл находится в состоянии "только создан" значением этого свойства
        /// будет true, в любом другом случае false.
        /// </summary>
        private bool IsNewConfig { get; set; }

        /// <summary>
        /// Осуществляет инициализацию класса System.Configuraion.ExeConfigurationFileMap. Так же устанавливает значения полям.
        /// Вызывается обращением к свойству.
        /// </summary>
        protected virtual ExeConfigurationFileMap FileMap
        {
            get
            {
                if (_fileMap == null)
                {
                    lock (Locker)
                    {
                        if (_fileMap == null)
                        {
                            // Set only when the map is built, which happens on first use and after
                            // Reload.
                            IsNewConfig = !File.Exists(FilePath);
                            _fileMap = new ExeConfigurationFileMap {ExeConfigFilename = FilePath};
                        }
                    }
                }
                return _fileMap;
            }
        }

        /// <summary>
        /// Осуществляет инициализацию класса System.Configuration.Configuration. Если при ее инициализации возникают ошибки они будут отображены в MessageBox
        /// </summary>
        protected virtual Configuration Manager
        {
            get
            {
                // FileMap always returns a built map, so this check never throws.
                if (FileMap == null)
                    throw new NullReferenceException("FileMap");

                if (_manager == null)
                {
                    lock (Locker)
                    {
                        if (_manager == null)
                        {
                            try
                            {
                                // Opens the file at FilePath as the exe configuration; a missing
                                // file gives an empty configuration that Save creates.
                                _manager = ConfigurationManager.OpenMappedExeConfiguration(FileMap,
                                                                                           ConfigurationUserLevel.None);
                            }
                            catch (ConfigurationErrorsException ex)
                            {
                                NativeMethods.ShowErrorMessage(
                                    "Ошибка инициализации класса настроек CommonSettings: " + ex.Message);
                                // Returns null and leaves _manager null, so every later access
                                // retries the open and may show the box again.
                                return null;
                            }
                            catch (Exception ex)
                            {
                                NativeMethods.ShowErrorMessage(
                                    "Ошибка инициализации класса настроек CommonSettings: " + ex.Message);
                                return null;
                            }
                        }
                    }
                }
                return _manager;
            }
        }

        #endregion

        #region EVENT REALIZATION

        /// <summary>
        /// Вызывает событие сохранения конфигурационного файла. Производные классы могут переопределять данный метод.
        /// </summary>
        /// <param name="args">Параметры события</param>
        protected virtual void InvokeSaving(CustomSettingsSavingEventArgs args)
        {
            // Copies the delegate so a handler removed on another thread cannot null it between
            // the check and the call.
            CustomSettingsSavingEventHandler handler = _saving;
            if (handler != null)
            {
                handler(this, args);
            }
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Осуществляет проверку наличия ключа в конфигурационном файле.
        /// </summary>
        /// <param name="key">ключа в конфигурационном файле. Название свойства</param>
        /// <returns>Значение указывающее наличие ключа в конфигурационном файле.</returns>
        virtual protected bool Exists(string key)
        {
            // Callers must have checked _manager for null first.
            return _manager.AppSettings.Settings[key] != null;
        }

        /// <summary>
        /// Добавляет информацию об изменении ключа в конфигурационном файле.
        /// </summary>
        /// <param name="name">Ключ в конфигурационном файле. Название свойства</param>
        /// <param name="value">Значение свойства</param>
        protected void AddChangeProperty(string name, string value)
        {
            // Locked separately because SetValue and AddValue call this outside the Save lock.
            lock (Locker)
            {
                var find = _changesProperties.Find(p => p.Name == name);
                if (find != null)
                    find.Value = value;
                else
                    _changesProperties.Add(new CustomProperty(name, value));
            }
        }
        #endregion

        #endregion
    }
}
