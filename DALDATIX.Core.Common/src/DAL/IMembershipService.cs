using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
    /// <summary>Содержит функции для управления пользователями и их разрешениями</summary>
    public interface IMembershipService
    {
        /// <summary>Получить текущего пользователя, от имени которого выполняется приложение</summary>
        /// <returns>Текущий пользователь, от имени которого выполняется приложение</returns>
        User GetCurrentUser();

        /// <summary>Проверить, разрешено ли пользователю пользовательское разрешение</summary>
        /// <param name="user">Пользователь</param>
        /// <param name="permission">Разрешение</param>
        /// <returns>true - разрешено, false - запрещено</returns>
        bool HasUserPermission(User user, Permission permission);
    }
}
