/*
 * Handler of IDocumentsForm.ChildResend; it shares DocumentsFormChildViewEventArgs with the
 * ChildView handler.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormChildResendEventHandler(object sender, DocumentsFormChildViewEventArgs args);
}
