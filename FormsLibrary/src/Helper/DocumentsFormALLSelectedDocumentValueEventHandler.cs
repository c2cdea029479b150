/*
 * Handler signature of IDocumentsForm.ALLSelectedDocumentValue, passing
 * DocumentsFormALLSelectedDocumentValueArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormALLSelectedDocumentValueEventHandler(object sender, DocumentsFormALLSelectedDocumentValueArgs args);
}
