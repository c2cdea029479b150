/*
 * Event-handler signature taking the sender and a ShowOfmReportEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void ShowOfmReportEventHandler(object sender, ShowOfmReportEventArgs args);
}
