using System.Collections.Generic;

namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>Представляет пользователя, от имени которого работает приложение</summary>
    public class User
    {
        /// <summary>Конструктор</summary>
        public User(long id, HashSet<Role> roles)
        {
            ID = id;
            // A null set becomes an empty one. A given set is stored as the same instance, so
            // later changes to it show through Roles.
            Roles = roles ?? new HashSet<Role>();
        }

        /// <summary>ID пользователя</summary>
        public long ID { get; set; }

        /// <summary>Роли пользователя (нужны, потому что у пользователя может быть несколько ролей)</summary>
        public HashSet<Role> Roles { get; private set; }

        /// <summary>Получить текстовое представление объекта</summary>
        public override string ToString()
        {
            return string.Format("ID: {0}", ID);
        }
    }
}
