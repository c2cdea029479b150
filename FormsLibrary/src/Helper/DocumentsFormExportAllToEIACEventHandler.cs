/*
 * Event-handler signature taking the sender and a DocumentsFormExportAllToEIACValueArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormExportAllToEIACEventHandler(object sender, DocumentsFormExportAllToEIACValueArgs args);
}
