/*
 * Handler signature of IDocumentsForm.GetDocuments, passing DocumentsFormGetDocumentsEventArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormGetDocumentsEventHandler(object sender, DocumentsFormGetDocumentsEventArgs args);

}
