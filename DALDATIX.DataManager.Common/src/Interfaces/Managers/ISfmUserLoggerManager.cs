namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Журнал действий пользователей модуля СФМ
    /// </summary>
    public interface ISfmUserLoggerManager : IUserLoggerManager
    {
    }
}
