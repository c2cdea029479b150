/*
 * Event-handler signature taking the sender and a TaskFieldsMapFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void TaskFieldsMapFormFillComplete(object sender, TaskFieldsMapFormEventArgs args);
}
