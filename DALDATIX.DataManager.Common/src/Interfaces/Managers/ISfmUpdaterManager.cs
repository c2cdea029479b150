using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об обновлениях для СФМ
    /// </summary>
    public interface ISfmUpdaterManager : IUpdaterManager
    {
        /// <summary>
        /// Запись версии модуля в реестр пользователя (каунтер, обновляется каждую сессию)
        /// </summary>
        /// <param name="update">объект обновления</param>
        void SaveCurentModuleVersion(IModuleUpdate update);

        /// <summary>
        /// запись текущей версии модуля в реестр пользователя
        /// </summary>
        /// <param name="update">объект обновления</param>
        void SetCurentModuleVersion(IModuleUpdate update);

        /// <summary>
        /// запись последней версии доступного обновления в реестр пользователя
        /// </summary>
        /// <param name="update">объект обновления</param>
        void SetCurentVersion(IModuleUpdate update);

        /// <summary>
        /// Записывает в реестр пользователя статус "предложить обновление MSI файла"
        /// </summary>
        /// <param name="update">объект обновления</param>
        /// <param name="status">состоянеи</param>
        void SetUpdateStatus(IModuleUpdate update, bool status);
    }
}
