namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Паспорт в БД модуля ОФМ
    /// </summary>
    public interface IOfmPassportManager : IPassportManager
    {
    }
}
