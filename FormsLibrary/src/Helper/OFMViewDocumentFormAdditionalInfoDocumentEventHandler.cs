/*
 * Event-handler signature taking the sender and an OFMViewFormRequestDocumentEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void OFMViewDocumentFormAdditionalInfoDocumentEventHandler(object sender, OFMViewFormRequestDocumentEventArgs args);
}
