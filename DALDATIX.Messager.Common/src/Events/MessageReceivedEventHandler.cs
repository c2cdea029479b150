/*
 * Signature for handlers notified when a Message arrives.
 */
namespace DALDATIX.Messager.Common.Events
{
    public delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);
}
