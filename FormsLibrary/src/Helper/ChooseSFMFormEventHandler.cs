/*
 * Event-handler signature taking the sender and a ChooseSFMFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void ChooseSFMFormEventHandler(object sender, ChooseSFMFormEventArgs args);
}
