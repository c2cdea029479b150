/*
 * Handler signature of IDocumentsForm.FilterFormShow, passing
 * DocumentsFormFilterFormShowEventArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormFilterFormShowEventHandler(object sender, DocumentsFormFilterFormShowEventArgs args);
}
