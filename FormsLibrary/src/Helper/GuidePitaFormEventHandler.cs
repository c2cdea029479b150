/*
 * Event-handler signature taking the sender and a GuidePitaFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void GuidePitaFormEventHandler(object sender, GuidePitaFormEventArgs args);
}
