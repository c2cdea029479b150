namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Проверка документов модуля СФМ
    /// </summary>
    public interface ISfmValidateManager : IValidateManager
    {
    }
}
