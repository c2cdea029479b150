/*
 * Event-handler signature taking the sender and a GuideKatoListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void GuideKatoListFormEventHandler(object sender, GuideKatoListFormEventArgs args);
}
