/*
 * Defines the signature for handlers of process status update events, taking sender and arguments.
 */
namespace DALDATIX.Updater.Events
{
    public delegate void ProcessStatusUpdateEventHandler(object sender, ProcessStatusUpdateEventArgs e);
}
