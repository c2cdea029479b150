/*
 * One field mapping of a task, linked by TaskID. Both the read side and the write side have an
 * optional field number, a name and an optional type code.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface ITaskFieldsMap
	{
        int ID { get; set; }
        int TaskID { get; set; }
        int? ReadFieldNumber { get; set; }
        string ReadFieldName { get; set; }
        int? ReadFieldType { get; set; }
        int? WriteFieldNumber { get; set; }
        string WriteFieldName { get; set; }
        int? WriteFieldType { get; set; }
    }
}
