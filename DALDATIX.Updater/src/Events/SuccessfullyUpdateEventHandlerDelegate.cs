/*
 * Defines the signature for handlers receiving SuccessfullyUpdateEventArgs, following the usual
 * sender-plus-arguments event pattern.
 */
namespace DALDATIX.Updater.Events
{
    public delegate void SuccessfullyUpdateEventHandler(object sender, SuccessfullyUpdateEventArgs e);
}
