/*
 * Event-handler signature taking the sender and a GuideKatoListSearchFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void GuideKatoListSearchFormEventHandler(object sender, GuideKatoListSearchFormEventArgs args);
}
