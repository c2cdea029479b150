/*
 * Handler signature of IMessageForm.SelectedSendMessage, passing SelectedSendMessageEventArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void SelectedSendMessageEventHandler(object sender, SelectedSendMessageEventArgs args);
}
