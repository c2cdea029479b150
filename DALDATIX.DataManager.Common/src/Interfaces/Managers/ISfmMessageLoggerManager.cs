namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Журнал сообщений модуля СФМ
    /// </summary>
    public interface ISfmMessageLoggerManager : IMessageLoggerManager
    {
    }
}
