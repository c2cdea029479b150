/*
 * Declares the settings contract: string values keyed by name, change tracking, saving with a
 * notification, and rollback to the file.
 */
using ConfigurationHandler.Events;
using System;

namespace ConfigurationHandler.Interfaces
{
    public interface IConfigurationBase
    {
        event CustomSettingsSavingEventHandler SettingsSaving;
        void SetValue(string key, string value);
        void AddValue(string key, string value);
        string GetValue(string key);
        string GetValue(string propertyName, Type classType);

        void Save();
        /// <summary>
        /// Passing true saves without raising SettingsSaving.
        /// </summary>
        void Save(bool isAppClosing);
        void Reload();
        bool IsInitialize { get; }
    }
}
