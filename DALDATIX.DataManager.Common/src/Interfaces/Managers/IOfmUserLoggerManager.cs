namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Журнал действий пользователей модуля ОФМ
    /// </summary>
    public interface IOfmUserLoggerManager : IUserLoggerManager
    {
    }
}
