/*
 * Declares TaskWorkerFormShowEventHandler, which takes the sender and a TaskListFormShowEventArgs
 * instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void TaskWorkerFormShowEventHandler(object sender, TaskListFormShowEventArgs args);
}
