/*
 * Id and name pair for a message type.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ISlkMessageType
    {
        int Id { get; set; }
        string Name { get; set; }
    }
}
