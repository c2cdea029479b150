/*
 * Event-handler signature taking the sender and a SourceFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void SourceFormEventHandler(object sender, SourceFormEventArgs args);
}
