namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Транспорт документов через БД модуля ОФМ
    /// </summary>
    public interface IDbTransportOfm : IDbTransportBase
    {
    }
}
