/*
 * Event-handler signature taking the sender and an EMailReceiverListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void EMailReceiverListFormEventHandler(object sender, EMailReceiverListFormEventArgs args);
}
