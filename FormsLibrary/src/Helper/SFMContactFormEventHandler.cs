/*
 * Event-handler signature taking the sender and an SFMContactFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void SFMContactFormEventHandler(object sender, SFMContactFormEventArgs args);
}
