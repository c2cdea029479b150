/*
 * Event-handler signature taking the sender and a GuideFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void GuideFormEventHandler(object sender, GuideFormEventArgs args);
}
