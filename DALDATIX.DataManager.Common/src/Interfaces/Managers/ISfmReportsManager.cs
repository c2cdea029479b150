using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным для СФМ
    /// </summary>
    public interface ISfmReportsManager : IReportsManager
    {
        /// <summary>
        /// Загрузка из БД отчета
        /// </summary>
        /// <param name="report">Отчет</param>
        void Load(IReport report);
    }
}
