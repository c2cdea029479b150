/*
 * Data holder pairing a task type code with its description; the constructor fills both, and both
 * stay writable afterwards.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Тип задачи
    /// </summary>
    internal class TaskType : ITaskType
    {
        public TaskType(string type, string description)
        {
            Type = type;
            Description = description;
        }

        public string Type { get; set; }

        public string Description { get; set; }
    }
}
