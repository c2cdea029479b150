namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Условие формирования сообщения
    /// </summary>
    public interface ISlk : ISlkShort, ISlkXPath
    {
    }
}
