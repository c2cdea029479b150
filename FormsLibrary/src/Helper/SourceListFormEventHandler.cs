/*
 * Event-handler signature taking the sender and a SourceListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void SourceListFormEventHandler(object sender, SourceListFormEventArgs args);
}
