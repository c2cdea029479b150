/*
 * Compact user view whose ID has only a getter, so the interface offers no way to change it.
 * Alongside it are the login, name parts, enabled and dismissed flags, and a single int Roles.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IShortUser
    {
        long ID { get; }
        string Login { get; set; }
        string LastName { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        bool IsEnabled { get; set; }
        bool IsDismissed { get; set; }
        int Roles { get; set; }
    }
}
