namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Паспорт в БД модуля СФМ
    /// </summary>
    public interface ISfmPassportManager : IPassportManager
    {
    }
}
