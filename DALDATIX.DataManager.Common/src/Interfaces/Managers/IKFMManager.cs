namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Организации в БД GARRONO
    /// </summary>
    public interface IKFMManager : IOrganizationManagerBase
    {
    }
}
