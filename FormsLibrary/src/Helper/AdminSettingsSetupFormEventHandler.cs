/*
 * Event-handler signature taking the sender and an AdminSettingsSetupFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void AdminSettingsSetupFormEventHandler(object sender, AdminSettingsSetupFormEventArgs args);
}
