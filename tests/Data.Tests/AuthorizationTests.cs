/*
 * Logs in through Authorization against the database named by ORACLE_DB_SOURCE, or the default
 * address, and checks the builder it returns. The facts cover a client module login, a wrong
 * password reported as LoginFaild, and the administrator's record and combined roles.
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
    /// Log-in through the Oracle stand-in against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class AuthorizationTests
    {
        /// <summary>
        /// The environment variable overrides the host:port/service source. Without it, the tests
        /// use a loopback default.
        /// </summary>
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        [Fact]
        public void ClientModuleLogsInAndSetsSession()
        {
            // A client module's connections run PKG_Main.SetSessionParams on every open.
            var builder = new Authorization("RU", "SFM.ClientARM").Authorize(Server, "admin", "admin");

            // The lookup needs an open connection, so it succeeds only if the session setup run on
            // open did not fail.
            Assert.NotNull(builder.UserManager.GetUserByLogin("admin"));
        }

        [Fact]
        public void WrongPasswordIsLoginFaild()
        {
            // A wrong password arrives as the same exception type as an unreachable server.
            // ErrorType is what tells the two apart.
            var e = Assert.Throws<OracleServerNotFoundException>(() => new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "wrong"));

            Assert.Equal(OracleServerNotFoundType.LoginFaild, e.ErrorType);
        }

        [Fact]
        public void AdministratorIsReadBackWithRolesGroup()
        {
            // Authorize accepts the login in upper case, while the lookup below uses lower case.
            // Both must reach the same administrator.
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "ADMIN", "admin");

            var user = builder.UserManager.GetUserByLogin("admin");
            Assert.Equal("Администратор", user.LastName);
            Assert.True(user.IsEnabled);
            Assert.False(user.IsDismissed);
            // The administrator holds every role.
            Assert.Equal(Enum.GetValues(typeof(ModuleRole)).Cast<ModuleRole>().Aggregate((a, b) => a | b), builder.RoleManager.Get());
        }
    }
}
