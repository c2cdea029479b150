/*
 * Defines the signature for handlers receiving UpdateCheckHelperEventArgs along with the raising
 * object.
 */
namespace DALDATIX.Updater.Events
{
    public delegate void UpdateCheckHelperEventHandler(object sender, UpdateCheckHelperEventArgs e);
}
