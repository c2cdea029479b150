/*
 * Event-handler signature taking the sender and a SqlRunnerFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void SqlRunnerFormEventHandler(object sender, SqlRunnerFormEventArgs args);
}
