/*
 * Event-handler signature taking the sender and an SFMContactFormSaveEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void SFMContactFormSaveEventHandler(object sender, SFMContactFormSaveEventArgs args);
}
