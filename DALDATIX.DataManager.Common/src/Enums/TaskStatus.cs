/*
 * Task selectors numbered 0 to 5, sharing a name with System.Threading.Tasks.TaskStatus, so code
 * importing both must qualify it.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum TaskStatus
    {
        All = 0,
        WithOutError = 1, 
        WithError = 2,
        Blocked = 3,
        Enabled = 4,
        Log = 5
    }
}
