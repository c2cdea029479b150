/*
 * Plain data object that maps one read field of a task to a write field by number, name and type
 * code; only ID and TaskID are non-nullable.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class TaskFieldsMap : ITaskFieldsMap
    {
        public int ID { get; set; }
        public int TaskID { get; set; }
        public int? ReadFieldNumber { get; set; }
        public string ReadFieldName { get; set; }
        public int? ReadFieldType { get; set; }
        public int? WriteFieldNumber { get; set; }
        public string WriteFieldName { get; set; }
        public int? WriteFieldType { get; set; }
    }
}
