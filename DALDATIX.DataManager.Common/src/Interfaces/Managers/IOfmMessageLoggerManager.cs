namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Журнал сообщений модуля ОФМ
    /// </summary>
    public interface IOfmMessageLoggerManager : IMessageLoggerManager
    {
    }
}
