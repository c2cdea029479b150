/*
 * Defines the signature for handlers of update process events, passing sender and
 * UpdateProcessEventArgs.
 */
namespace DALDATIX.Updater.Events
{
    public delegate void UpdateProcessEventHandler(object sender, UpdateProcessEventArgs e);
}
