/*
 * Handler signature for the IDocumentsForm.SelectedDocumentValue and
 * IKFMDocumentsForm.PaperFormShow events.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormSelectedDocumentValueEventHandler(object sender, DocumentsFormSelectedDocumentValueArgs args);   
}
