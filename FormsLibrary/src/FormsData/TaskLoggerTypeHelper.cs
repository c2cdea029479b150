/*
 * Internal holder that pairs a display name with a task logger status; the constructor sets both,
 * and both can be changed afterwards.
 */
using DALDATIX.DataManager.Common.Enums;


namespace FormsLibrary.FormsData
{
    internal class TaskLoggerTypeHelper
    {
        public TaskLoggerTypeHelper(string name, TaskLoggerStatus taskType)
        {
            Name = name;
            TaskType = taskType;
        }

        public string Name { get; set; }
        public TaskLoggerStatus TaskType { get; set; }
    }
}
