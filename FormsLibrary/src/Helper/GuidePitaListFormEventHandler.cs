/*
 * Event-handler signature taking the sender and a GuidePitaListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void GuidePitaListFormEventHandler(object sender, GuidePitaListFormEventArgs args);
}
