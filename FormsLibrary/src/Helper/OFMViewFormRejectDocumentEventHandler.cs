/*
 * Event-handler signature taking the sender and an OFMViewFormRejectDocumentEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void OFMViewFormRejectDocumentEventHandler(object sender, OFMViewFormRejectDocumentEventArgs args);
}
