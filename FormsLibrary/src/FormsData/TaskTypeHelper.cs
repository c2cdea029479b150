/*
 * Internal holder that pairs a display name with a task status; the parameters share the property
 * names, so the assignments need this. to reach the properties.
 */
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ResourceHandler;

namespace FormsLibrary.FormsData
{
    internal class TaskTypeHelper
    {
        public TaskTypeHelper(string Name, TaskStatus TaskType)
        {
            this.Name = Name;
            this.TaskType = TaskType;
        }

        public string Name { get; set; }
        public TaskStatus TaskType { get; set; }
    }
}
