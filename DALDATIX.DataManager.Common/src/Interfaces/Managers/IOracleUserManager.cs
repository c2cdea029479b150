using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об Oracle-пользователях
    /// </summary>
    public interface IOracleUserManager
    {
        /// <summary>
        /// Получение всех Oracle-пользователей
        /// </summary>
        /// <returns>Возвращает коллекцию Oracle-пользователей</returns>
        List<IOracleUser> GetAll();
    }
}
