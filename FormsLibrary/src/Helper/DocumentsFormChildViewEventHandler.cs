/*
 * Handler signature of IDocumentsForm.ChildView, passing DocumentsFormChildViewEventArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormChildViewEventHandler(object sender, DocumentsFormChildViewEventArgs args);
}
