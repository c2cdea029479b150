/*
 * Wraps the list of changed settings that is handed to SettingsSaving handlers when a save
 * completes.
 */
using System;
using System.Collections.Generic;
using ConfigurationHandler.Helper;

namespace ConfigurationHandler.Events
{
    public class CustomSettingsSavingEventArgs : EventArgs
    {
        public CustomSettingsSavingEventArgs(List<CustomProperty> properties)
        {
            // Kept by reference, and the saver clears this same list right after handlers return,
            // so a handler must copy it to keep it.
            ChangesProperties = properties;
        }

        public List<CustomProperty> ChangesProperties { get; set; }
    }
}
