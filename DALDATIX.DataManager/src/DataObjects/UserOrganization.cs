/*
 * Public data object for an organization: Id, an optional ParentId and a Name.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class UserOrganization : IUserOrganization
    {
        public long Id { get; set; }

        public long? ParentId { get; set; }

        public string Name { get; set; }
    }
}
