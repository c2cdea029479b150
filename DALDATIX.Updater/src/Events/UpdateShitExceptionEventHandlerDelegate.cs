/*
 * Defines the signature for handlers receiving UpdateShitExceptionEventArgs together with the
 * object raising them.
 */
namespace DALDATIX.Updater.Events
{
    public delegate void UpdateShitExceptionEventHandler(object sender, UpdateShitExceptionEventArgs e);
}
