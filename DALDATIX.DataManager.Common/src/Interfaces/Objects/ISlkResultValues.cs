/*
 * Id and name pair for a result value.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ISlkResultValues
    {
        int Id { get; set; }
        string Name { get; set; }
    }
}
