/*
 * Handler signature of IDocumentFilterForm.FilterAplayed, passing DocumentFilterFormEventArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void DocumentFilterFormEventHandler(object sender, DocumentFilterFormEventArgs args);
}
