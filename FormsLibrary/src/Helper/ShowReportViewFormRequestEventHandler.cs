/*
 * Handler of IReportsListForm.ShowReportViewFormRequest, passing
 * ShowReportViewFormRequestEventArgs.
 */
namespace FormsLibrary.Helper
{
    public delegate void ShowReportViewFormRequestEventHandler(object sender, ShowReportViewFormRequestEventArgs args);
}
