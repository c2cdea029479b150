/*
 * Event-handler signature taking the sender and a UserLogsFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void UserLogsFormEventHandler(object sender, UserLogsFormEventArgs args);
}
