namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Проверка документов модуля ОФМ
    /// </summary>
    public interface IOfmValidateManager : IValidateManager
    {
    }
}
