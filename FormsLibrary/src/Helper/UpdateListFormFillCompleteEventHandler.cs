/*
 * Event-handler signature taking the sender and an UpdateListFormFillCompleteEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void UpdateListFormFillCompleteEventHandler(object sender, UpdateListFormFillCompleteEventArgs args);
}
