/*
 * Handler signature for SettingsSaving; the sender is the settings instance that saved.
 */
namespace ConfigurationHandler.Events
{
    public delegate void CustomSettingsSavingEventHandler(object sender, CustomSettingsSavingEventArgs args);
}
