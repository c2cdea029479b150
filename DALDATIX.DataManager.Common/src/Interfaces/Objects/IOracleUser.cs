/*
 * Holds a Login alongside a user's nullable integer UserID, a separate UserLogin, and first, last
 * and middle names.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IOracleUser
    {
        string Login { get; set; }
        int? UserID { get; set; }
        string UserLogin { get; set; }
        string UserFirstName { get; set; }
        string UserLastName { get; set; }
        string UserMiddleName { get; set; }
    }
}
