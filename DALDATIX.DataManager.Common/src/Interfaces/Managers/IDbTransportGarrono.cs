namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Транспорт документов через БД GARRONO
    /// </summary>
    public interface IDbTransportGarrono : IDbTransportBase
    {
    }
}
