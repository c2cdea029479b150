using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о ролях пользователя
    /// </summary>
    public interface IRoleManager
    {
        /// <summary>
        /// Получение коллекции ролей пользователя
        /// </summary>
        /// <param name="user">Коротки объект пользователя</param>
        /// <param name="status">Статус для выборки (доступные/не доступные)</param>
        /// <returns></returns>
        List<IRole> GetRoles(IShortUser user, UserRoleStatus status);

        /// <summary>
        /// Добавление роли пользователю
        /// </summary>
        /// <param name="user">Короткий объект пользователя</param>
        /// <param name="role">Объект роли</param>
        void SetRole(IShortUser user, IRole role);

        /// <summary>
        /// Удаление роли у пользователя
        /// </summary>
        /// <param name="user">Короткий объект пользователя</param>
        /// <param name="role">Объект роли</param>
        void RemoveRole(IShortUser user, IRole role);

        /// <summary>
        /// Получение роли текущего пользователя в текущем модуле
        /// </summary>
        /// <returns></returns>
        ModuleRole Get();

        /// <summary>
        /// Получение полного списка ролей и вывод в грид
        /// </summary>
        /// <returns></returns>
        List<IRole> GetRolesList(bool withEmpty = false);


    }
}
