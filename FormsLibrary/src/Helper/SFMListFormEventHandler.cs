/*
 * Event-handler signature taking the sender and an SFMListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void SFMListFormEventHandler(object sender, SFMListFormEventArgs args);
}
