using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ClientARM;
using ClientARM.Logics;
using ClientARM.SLC;
using ConfigurationHandler;
using DALDATIX.Common.Helper;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.Core;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.SFMClientARM;
using DALDATIX.Core.SFMClientARM.DAL;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using Ninject;
using SFM.ClientARM.Adapters;
using SFM.ClientARM.DAL;
using SFM.ClientARM.ViewModelEventHandlers;
using Xunit;
using Authorization = DALDATIX.DataManager.Authorization;

namespace Client.Tests
{
    /// <summary>The messages a job shows the user, kept instead of shown.</summary>
    internal class ShownErrors : IInformationManager
    {
        public string Text = "";
        public void ShowInformation(string message) { Text += message; }
        public void ShowInformation(string message, string title) { Text += message; }
        public void ShowWarning(string message, string title) { Text += message; }
        public void ShowError(string message) { Text += message; }
        public void ShowError(string message, string title) { Text += message; }
        public void ShowError(DataManagerException ex) { Text += ex.Message; }
        public void ShowError(Exception ex, out string errorMessage) { errorMessage = ex.Message; Text += ex.Message; }
        public void ShowAuthorizationException(AuthorizationException ex) { Text += ex.Message; }
        public void ShowAuthorizationException(AuthorizationException ex, out string errorMessage) { errorMessage = ex.Message; Text += ex.Message; }
    }

    /// <summary>
    /// ClientARM's jobs that run on Entity Framework contexts (009's and 013's), with the services bound as ClientARM
    /// binds them after login, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class EFServicesTests : IDisposable
    {
        private const string Module = "SFM.ClientARM";
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
        private readonly IManagerBuilder builder;
        private readonly StandardKernel kernel;

        static EFServicesTests()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            var root = Path.Combine(Path.GetTempPath(), "Client.Tests." + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Path.Combine(root, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            CustomSettings.Initialize("DALDATIX", Module);
            Assert.True(CustomSettings.Default.IsInitialize);
        }

        // The login, then the bindings of BaseLogic.InitServiceLocator over the program's kernel.
        public EFServicesTests()
        {
            builder = new Authorization("RU", Module).Authorize(Server, "admin", "admin");
            var user = builder.UserManager.GetUserByLogin("admin");
            var information = new InformationManager(builder, CustomSettings.Default, Module);
            kernel = new StandardKernel(new CoreServiceLocator(), new SFMClientARMServiceLocator());
            new ServiceLocator(kernel);
            ServiceLocator.Instance.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(user, default(DALDATIX.DataManager.Common.Enums.ModuleRole), CustomSettings.Default, "Russian", Module, DALDATIX.Core.BL.Models.Module.SFM)).InSingletonScope();
            ServiceLocator.Instance.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext(builder.ConfigurationManager.Connection.ConnectionString, Authorization.SyncRoot)).InSingletonScope();
            var transport = new TransportLogic(builder, user, null, CustomSettings.Default, null, null);
            // Saving an FM1 report does not reach the dynamic forms, which need the main window.
            ServiceLocator.Instance.Bind<DynamicFormLogicAdapter>().ToMethod(x => new DynamicFormLogicAdapter(null, builder, information)).InSingletonScope();
            ServiceLocator.Instance.Bind<IFM1EditViewModelEventHandler>().To<FM1EditViewModelEventHandler>().InSingletonScope();
            ServiceLocator.Instance.Bind<IErrorHandlerService>().ToMethod(x => new SFMOldErrorHandlerService(new TransportLogicAdapter(transport, builder, information), x.Kernel.Get<DBConnectionContext>(), ServiceLocator.Instance)).InSingletonScope();
        }

        public void Dispose()
        {
            kernel.Dispose();
        }

        // Before sending, ClientARM checks a registration request against its version, directories and rules (SLCContext,
        // DirectoryContext, HandbooksContext) and looks for a stored request with its identifier (SfmRegistrationRequestContext).
        [Fact]
        public void RegistrationRequestPassesCheckBeforeSending()
        {
            var document = builder.DocumentManager.Create();
            document.Header.MessageType = (int)MessageType.RegistrationRequest;
            document.Body.LoadXml(new XElement("Root",
                new XElement("OrganisationData",
                    new XElement("OrgName", "ТОО Проверка"),
                    new XElement("OKED", "64.19", new XAttribute("AT", 11021))),
                new XElement("DocumentUniqueIdentifier", Guid.NewGuid().ToString("D").ToUpper()),
                new XElement("Version", "C5ACEF29-0D1D-4B2B-A11F-58BC2C45BD54")).ToString());
            var information = new ShownErrors();

            Assert.True(new SLCHelper(information, document).IsValid(), information.Text);
        }

        // A report whose directory is unknown is refused before sending, with the error's text (HandbooksContext.ERRORS).
        [Fact]
        public void DocumentWithUnknownDirectoryIsRefusedBeforeSending()
        {
            var document = builder.DocumentManager.Create();
            document.Header.MessageType = (int)MessageType.RegistrationRequest;
            document.Body.LoadXml(new XElement("Root",
                new XElement("OrganisationData", new XElement("OKED", "64.19", new XAttribute("AT", 99021))),
                new XElement("DocumentUniqueIdentifier", Guid.NewGuid().ToString("D").ToUpper()),
                new XElement("Version", "C5ACEF29-0D1D-4B2B-A11F-58BC2C45BD54")).ToString());
            var information = new ShownErrors();

            Assert.False(new SLCHelper(information, document).IsValid());
            Assert.Contains("Не найдены справочники, нужные для обработки: 99021", information.Text);
        }

        // A new report in the FM1 editor.
        private FM1EditViewModel NewReport()
        {
            // The editor fills the organisation in from the passport, which the passport job keeps.
            var passport = builder.SfmPassportManager.Get();
            if (passport.VelvazoCode == null)
            {
                passport.VelvazoCode = 1;
                builder.SfmPassportManager.Save(passport);
            }
            // The editor opens under the main window (ViewBuilderService takes the first open form).
            using (var main = new System.Windows.Forms.Form { IsMdiContainer = true })
            {
                main.Show();
                return ServiceLocator.Instance.Get<FM1EditViewModel>(new Ninject.Parameters.ConstructorArgument("revisionGuid", (object)null),
                    new Ninject.Parameters.ConstructorArgument("sfmUser", (object)null));
            }
        }

        // An FM1 report made in the FM1 editor is saved (FM1MessagesContext), and the receipt that accepts it is saved
        // and read back as the documents form opens it (FM2MessagesContext for its version, FM1MessagesContext).
        [Fact]
        public void FM1ReportAndItsReceiptAreSaved()
        {
            var report = NewReport();
            ServiceLocator.Instance.Get<IFM1EditViewModelEventHandler>().Save(report);
            Assert.True(report.ID > 0);

            var receipts = ServiceLocator.Instance.Get<IReceiptService>();
            var receipt = new DALDATIX.Core.Common.BL.Models.Receipt(ReceiptType.FM1Delivery, false, DateTime.Now)
            {
                Version = 1,
                DocumentIdentifier = Guid.NewGuid().ToString("D"),
                MessageID = report.ID,
                MessageBody = new XDocument(new XElement("Root")),
                Recipient = "GARRONO"
            };
            receipts.SaveReceipt(receipt, DALDATIX.Core.Common.BL.Models.TransportType.FileSystem);

            var read = receipts.GetReceipt(receipt.ID);
            Assert.Equal(ReceiptType.FM1Delivery, read.ReceiptType);
            Assert.Equal(report.ID, read.MessageID);
            Assert.Equal(receipt.DocumentIdentifier.ToUpper(), read.DocumentIdentifier);
        }

        // A report saved with no document type and no identity document types (stored empty) opens again.
        [Fact]
        public void FM1ReportWithoutDocumentTypesOpens()
        {
            var report = NewReport();
            report.AddParticipant().TypeCode = (long)DirectoryValueEnums.ClientSFMType.Person;
            ServiceLocator.Instance.Get<IFM1EditViewModelEventHandler>().Save(report);

            var opened = NewReport();
            ServiceLocator.Instance.Get<IFM1MessagesService>().FillFM1EditViewModel(report.ID, opened);

            Assert.Equal(0, opened.DocumentTypeCode);
            Assert.Equal(0, opened.IdentityCard.DocumentNameID);
            Assert.Equal(0, opened.Participants.Single().Document.DocumentNameID);
        }

        // A received request for additional information that passes its checks but whose save fails is answered with an
        // error, not with a receipt that reports none.
        [Fact]
        public void RequestWhoseSaveFailsIsAnsweredWithError()
        {
            var id = Guid.NewGuid().ToString("D").ToUpper();
            var file = new XElement("ExportData", new XElement("SignedData",
                new XElement("Data", new XElement("Root",
                    new XElement("Version", "EB5913D5-1A9C-4572-B075-0D3DB74D7FB8"), new XElement("DocumentUniqueIdentifier", id))),
                new XElement("Sender", "GARRONO"), new XElement("Receiver", "CLIENT"),
                new XElement("TimeStamp", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"))));
            var importer = kernel.Get<UnsavedRequestImporter>();

            importer.Import("DocInfo.1." + id + ".xml", System.Text.Encoding.UTF8.GetBytes(file.ToString()), TransportType.FileSystem, SignatureValidateStatus.Matched);

            Assert.NotEqual("0", importer.Sent.MessageBody.Root.Element("ErrorCode").Value);
        }

        /// <summary>ClientARM's importer of requests, whose save fails as a refusing database's would; the receipt is kept.</summary>
        public class UnsavedRequestImporter : DALDATIX.Core.SFMClientARM.BL.FM1AdditionalInfoRequestImporter
        {
            public DALDATIX.Core.Common.BL.Models.Receipt Sent;

            public UnsavedRequestImporter(SFMAdditionalInfoService service, IErrorHandlerService errors, DALDATIX.Core.DAL.SLC.RuleService rules,
                DALDATIX.Core.BL.SLC.XmlLogicalValidator validator, IDirectoryService directories, IReceiptService receipts, ITimeService time)
                : base(service, null, errors, rules, validator, directories, receipts, time) { }

            protected override DALDATIX.Core.Common.BL.Models.Message SaveInStructuralForm(TransportMessage transportMessage, string fileName,
                DALDATIX.Core.Common.BL.Models.VerificationResult result)
            {
                throw new InvalidOperationException("the database refused the message");
            }

            protected override void SendReceipt(DALDATIX.Core.Common.BL.Models.Receipt receipt, TransportType transport) { Sent = receipt; }
        }

        // The directories view lists the local directories, each at its latest version (DirectoryContext).
        [Fact]
        public void DirectoriesListsLatestLocalDirectories()
        {
            var directories = ServiceLocator.Instance.Get<IDirectoryService>().GetLatestDirectories(false);

            var oked = directories.Single(d => d.DataCode == (long)DirectoryDataCode.OKED);
            Assert.Equal(11021, oked.AnalyticType);
            Assert.DoesNotContain(directories, d => !d.IsLocal);
        }
    }
}