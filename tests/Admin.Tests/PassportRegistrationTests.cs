using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigurationHandler;
using DALDATIX.Core;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.SFMAdminARM;
using DALDATIX.Core.SFMAdminARM.BL;
using DALDATIX.Core.SFMAdminARM.DAL;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using FormsLibrary;
using Ninject;
using Oracle.DataAccess.Client;
using Xunit;

namespace Admin.Tests
{
    /// <summary>
    /// AdminARM's passport jobs that run on Entity Framework contexts, with the services bound as AdminARM binds them
    /// after login, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class PassportRegistrationTests : IDisposable
    {
        private const string Module = "SFM.AdminARM";
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
        private readonly IManagerBuilder builder;
        private readonly StandardKernel kernel;

        static PassportRegistrationTests()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            var data = Path.Combine(Path.GetTempPath(), "Admin.Tests." + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Path.Combine(data, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            CustomSettings.Initialize("DALDATIX", Module);
            Assert.True(CustomSettings.Default.IsInitialize);
        }

        // The login, then the bindings of BaseLogic.InitServiceLocator over the program's kernel.
        public PassportRegistrationTests()
        {
            builder = new Authorization("RU", Module).Authorize(Server, "admin", "admin");
            var user = builder.UserManager.GetUserByLogin("admin");
            kernel = new StandardKernel(new CoreServiceLocator(), new SFMAdminARMServiceLocator());
            kernel.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(user, default(ModuleRole), CustomSettings.Default, "Russian", Module, DALDATIX.Core.BL.Models.Module.StaticDirectories)).InSingletonScope();
            kernel.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext(builder.ConfigurationManager.Connection.ConnectionString, Authorization.SyncRoot)).InSingletonScope();
        }

        public void Dispose()
        {
            kernel.Dispose();
        }

        // The passport form lists the OKED directory's values (DirectoryContext).
        [Fact]
        public void PassportFormListsOkedValues()
        {
            using (var form = new PassportDataForm(kernel.Get<IDirectoryService>()))
            {
                form.BindOked();

                var oked = (ComboBox)typeof(PassportDataForm).GetField("comboBoxOked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.Contains("Прочее денежное посредничество", oked.Items.Cast<DirectoryValue>().Select(v => v.Name));
            }
        }

        // "Зарегистрировать": the request made from the stored passport carries the latest directory versions (the check
        // before saving it), and is stored as a registration request (SfmRegistrationRequestContext, with SLCContext for its
        // version and HandbooksContext for the time).
        [Fact]
        public void RegistrationRequestFromPassportIsStored()
        {
            var passport = builder.SfmPassportManager.Get() ?? builder.SfmPassportManager.Create();
            passport.VelvazoCode = 1;
            passport.OkedCode = 3;
            builder.SfmPassportManager.Save(passport);
            var directories = kernel.Get<IDirectoryService>();
            var service = kernel.Get<SFMRegistrationRequestService>();
            var founder = "ТОО Учредитель " + DateTime.Now.Ticks;
            builder.FounderManager.SaveFounder(new DALDATIX.DataManager.DataObjects.Founder { TypeId = 1, NameUR = founder, ResidentId = 1 }, true);

            var request = service.CreateRequestFromPassport();
            builder.FounderManager.DeleteFounder(builder.FounderManager.GetFounderList(null).Single(f => f.NameUR == founder));
            Assert.Contains(request.Founders, f => f.UrName == founder);
            Assert.Equal(directories.GetLatestDirectory(DirectoryDataCode.OKED).AnalyticType, request.OkedAt);
            Assert.Equal(directories.GetLatestDirectory(DirectoryDataCode.SfmCode).AnalyticType, request.SfmCodeAt);
            service.SaveRegistrationRequest(request, kernel.Get<SfmXmlMessageCreatorFactory>().GetCreator(request, directories).Create());

            using (var connection = new OracleConnection(builder.ConfigurationManager.Connection.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "select count(*) from MESS_VELVAZO where MESS_TYPE = 11 and MESS_DOCID = :pDocId";
                command.Parameters.Add(new OracleParameter("pDocId", OracleDbType.Varchar2) { Value = request.DocumentIdentifier });
                Assert.Equal(1m, Convert.ToDecimal(command.ExecuteScalar()));
            }
        }
    }
}
