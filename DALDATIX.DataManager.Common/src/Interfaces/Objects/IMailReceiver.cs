namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Получатель письма
    /// </summary>
    public interface IMailReceiver
    {
    }
}
