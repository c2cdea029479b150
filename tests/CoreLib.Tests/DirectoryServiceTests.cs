/*
 * A class fixture logs in once and builds a Ninject kernel from CoreServiceLocator. It adds
 * singleton bindings for EnvironmentService and DBConnectionContext, and the resolved
 * IDirectoryService depends on both. xUnit creates this one fixture and hands it to every test in
 * the class. Each test reads directory data from the database and checks names, codes or paths.
 */
using System;
using System.IO;
using System.Linq;
using ConfigurationHandler;
using DALDATIX.Core;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using Ninject;
using Xunit;
using Directory = DALDATIX.Core.Common.BL.Models.Directory;

namespace CoreLib.Tests
{
    /// <summary>
    /// DirectoryService over its Entity Framework context as AdminARM builds it (CoreServiceLocator, the settings and the
    /// login's connection), against the database that stubs/OracleDb/start-db.sh starts: EF's queries and the service's
    /// Oracle SQL go through the Oracle stand-in.
    /// </summary>
    public class DirectoryServiceTests : IClassFixture<DirectoryServiceTests.Login>
    {
        public class Login
        {
            public readonly IDirectoryService Directories;

            public Login()
            {
                var server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
                var builder = new Authorization("RU", "SFM.AdminARM").Authorize(server, "admin", "admin");
                // The data folder must be set to a fresh temp folder before
                // CustomSettings.Initialize runs, so that settings are written there.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "corelib-" + Guid.NewGuid().ToString("N")));
                CustomSettings.Initialize("DALDATIX", "SFM.AdminARM");
                var kernel = new StandardKernel(new CoreServiceLocator());
                // The environment has no user and the default role; only the language, module and
                // settings are filled in.
                kernel.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(null, default(ModuleRole), CustomSettings.Default, "Russian", "SFM.AdminARM", Module.SFM)).InSingletonScope();
                // The context takes the login's own connection string and shares
                // Authorization.SyncRoot as its lock.
                kernel.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext(builder.ConfigurationManager.Connection.ConnectionString, Authorization.SyncRoot)).InSingletonScope();
                Directories = kernel.Get<IDirectoryService>();
            }
        }

        private readonly IDirectoryService _directories;

        public DirectoryServiceTests(Login login)
        {
            _directories = login.Directories;
        }

        [Fact]
        public void DocumentsFormReadsReportStates()
        {
            var states = _directories.GetDirectoryUnionValues(DirectoryDataCode.ConcursReportsState);

            // Sorting by AnalyticCode makes the comparison independent of the order the query
            // returns.
            Assert.Equal(new[] { "Новый отчёт", "Исправленный отчёт", "Отменённый отчёт" }, states.OrderBy(s => s.AnalyticCode).Select(s => s.Name));
            // Every union value must report data code 1072.
            Assert.All(states, s => Assert.Equal(1072, s.DataCode));
        }

        [Fact]
        public void RegistrationRequestReadsValuesOfSeveralDirectories()
        {
            // The result is keyed by each directory code that was asked for, so both keys are
            // indexed directly below.
            var values = _directories.GetDirectoriesValues(11021, 13002);

            // This sequence comparison is order-sensitive, so it depends on the order in which the
            // service returns the values.
            Assert.Equal(new[] { "01.11", "46.90", "64.19", "66.12", "68.20" }, values[11021].Select(v => v.ShortName));
            Assert.Equal("Целиноградский район", values[13002].Single().Name);
        }

        [Fact]
        public void SearchFindsValueWithItsPathFromRoot()
        {
            // The search text is a partial name. Single demands that exactly one value in
            // directory 3001 matches it.
            var found = _directories.SearchDirectoryValue(new Directory { DataCode = 3001 }, "Косш", Language.Russian).Single();

            Assert.Equal(13003, found.AnalyticType);
            // Path joins the names from the root down to the found value, separated by " / ".
            Assert.Equal("Акмолинская область / Целиноградский район / Косшы", found.Path);
        }
    }
}
