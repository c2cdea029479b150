/*
 * Event-handler signature taking the sender and a GuideListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void GuideListFormEventHandler(object sender, GuideListFormEventArgs args);
}
