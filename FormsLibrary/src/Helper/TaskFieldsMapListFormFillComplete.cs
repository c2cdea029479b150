/*
 * Event-handler signature taking the sender and a TaskFieldsMapListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void TaskFieldsMapListFormFillComplete(object sender, TaskFieldsMapListFormEventArgs args);

}
