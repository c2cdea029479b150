/*
 * Plain data holder for a user role: a numeric ID, a name and a description, exposed through
 * IRole.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Роль пользователя
    /// </summary>
    internal class Role : IRole
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
