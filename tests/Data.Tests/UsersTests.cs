/*
 * Runs AdminARM's user tasks against the database from an administrator login. A new user is
 * registered with the Operator role, logs in on its own and is then blocked by Delete. A user
 * changes its own password and keeps working after the connection pools are cleared, and saving a
 * login already taken is refused. Tick-based suffixes keep logins from colliding between runs.
 */
using System;
using System.Linq;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// AdminARM's users job through the managers, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class UsersTests
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        [Fact]
        public void RegisteredUserGetsRoleLogsInAndIsBlocked()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            var user = builder.UserManager.CreateUser();
            // The remainder modulo 100000000000 has at most 11 digits, so the login is at most 12
            // characters. For example, ticks ending 0012345678901 give "T12345678901".
            user.Login = "T" + DateTime.Now.Ticks % 100000000000;
            user.LastName = "Иванов";
            user.FirstName = "Иван";
            user.MiddleName = "";
            user.Password = "secret";
            user.IsEnabled = true;
            builder.UserManager.Save(user);
            // The Operator role is found in the role list by its enum value used as the ID.
            var role = builder.RoleManager.GetRolesList().Single(r => r.ID == (int)ModuleRole.Operator);
            builder.RoleManager.SetRole(user, role);

            var listed = builder.UserManager.GetAll(UserListType.Active).Single(u => u.ID == user.ID);
            // The listed login is the upper-cased form of the one saved.
            Assert.Equal(user.Login.ToUpper(), listed.Login);
            // Roles holds the role flags as an int. With only Operator set, it equals that flag's
            // value.
            Assert.Equal((int)ModuleRole.Operator, listed.Roles);
            // The new login connects with its own password.
            var own = new Authorization("RU", "SFM.AdminARM").Authorize(Server, user.Login, "secret");
            // The new user's own session must see exactly the role granted above.
            Assert.Equal(ModuleRole.Operator, own.RoleManager.Get());

            // Delete blocks rather than removes: the user stays readable by ID, disabled, and
            // listed under Blocked.
            builder.UserManager.Delete(listed);
            Assert.False(builder.UserManager.Get(user.ID).IsEnabled);
            Assert.Contains(builder.UserManager.GetAll(UserListType.Blocked), u => u.ID == user.ID);
        }

        // A user's own new password: the session's later logins (here after the pooled connections are gone) use it.
        [Fact]
        public void OwnNewPasswordCarriesTheSessionOn()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            var user = builder.UserManager.CreateUser();
            user.Login = "P" + DateTime.Now.Ticks % 100000000000;
            user.LastName = user.FirstName = user.MiddleName = "";
            user.Password = "old";
            user.IsEnabled = true;
            builder.UserManager.Save(user);
            // The user's own session, opened with the old password, is the one that makes the
            // change.
            var own = new Authorization("RU", "SFM.ClientARM").Authorize(Server, user.Login, "old");

            own.UserManager.SetPassword(own.UserManager.GetUserByLogin(user.Login), "new");
            // Clearing every pool drops the open connections, so the next call has to log in again
            // and can only succeed with the new password.
            Npgsql.NpgsqlConnection.ClearAllPools();

            // A successful lookup shows the session carried the new password into its fresh
            // connection.
            Assert.Equal(user.ID, own.UserManager.GetUserByLogin(user.Login).ID);
        }

        [Fact]
        public void LoginTakenIsRefused()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            var user = builder.UserManager.CreateUser();
            // "admin" already exists, so Save must throw DataManagerException rather than store a
            // second user with that login.
            user.Login = "admin";
            user.IsEnabled = true;

            Assert.Throws<DataManagerException>(() => builder.UserManager.Save(user));
        }
    }
}
