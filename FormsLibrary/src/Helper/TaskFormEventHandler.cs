/*
 * Declares TaskFormFillCompleteEventHandler, which takes the sender and a TaskFormEventArgs
 * instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void TaskFormFillCompleteEventHandler(object sender, TaskFormEventArgs args);
}
