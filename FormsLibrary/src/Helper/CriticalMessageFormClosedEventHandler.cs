/*
 * Event-handler signature taking the sender and a CriticalMessageFormClosedEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void CriticalMessageFormClosedEventHandler(object sender, CriticalMessageFormClosedEventArgs args);
}
