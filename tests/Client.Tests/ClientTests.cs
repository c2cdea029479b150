/*
 * Runs ClientARM's start-up and file transport against a live database, with all tests sharing one
 * static settings file under a temp folder made per run. The start test saves connection and
 * messenger settings, lets a timer answer the modal login, runs BaseLogic, and has a local
 * messenger server ask the client for its update path. The transport tests drop a file into an
 * import folder and expect it to land in the error folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ClientARM;
using ClientARM.Forms;
using ClientARM.Logics;
using ConfigurationHandler;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.FileWorker;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Server;
using Ninject;
using Xunit;
using Authorization = DALDATIX.DataManager.Authorization;
using Message = DALDATIX.Messager.Common.Message;
using TransportType = DALDATIX.ProxyTransport.Enums.TransportType;

namespace Client.Tests
{
    /// <summary>
    /// ClientARM's jobs, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class ClientTests
    {
        private const string Module = "SFM.ClientARM";
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
        /// <summary>
        /// Holds the settings under DALDATIX/SFM.ClientARM, is the update path the start test
        /// expects back, and holds each transport test's own subfolder.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "Client.Tests." + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs once before any test; XDG_DATA_HOME has to be set before CustomSettings.Initialize
        /// so the settings file is placed under Root.
        /// </summary>
        static ClientTests()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            Directory.CreateDirectory(Path.Combine(Root, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            CustomSettings.Initialize("DALDATIX", Module);
            // Opens the file, as Core.Run does before it reads or writes any setting.
            Assert.True(CustomSettings.Default.IsInitialize);
        }

        private class TestLogic : BaseLogic
        {
            protected override string ModuleName { get { return Module; } }
            public IMainForm Main { get { return MainForm; } }
        }

        // Start: settings, login, main window; then the administrator's messenger asks for the update path.
        [Fact]
        public void StartOpensMainFormAndAnswersAdministrator()
        {
            var address = IPAddress.Parse("127.0.0.1");
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the messenger server can take that port, which is also written to the client's
            // settings.
            var listener = new TcpListener(address, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var config = CustomSettings.Default;
            config.OracleServer = Server;
            config.Language = "Russian";
            config.UpdatePath = Root;
            config.IsRunUpdate = false;
            config.MessagerIpAddress = "127.0.0.1";
            config.MessagerConnectionPort = port.ToString();
            // Saved to the settings file before Run, so the login and the messenger connection use
            // these values.
            config.Save(true);

            // The login form is modal: a timer on the same thread fills it in and presses OK.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the login
            // dialog's modal loop; ticks before the form opens do nothing, and each later tick
            // fills the fields again and presses OK.
            timer.Tick += (s, e) =>
            {
                var login = Application.OpenForms.OfType<LoginForm>().FirstOrDefault();
                if (login == null) return;
                login.Controls.Find("textBoxLogin", true)[0].Text = "admin";
                login.Controls.Find("textBoxPassword", true)[0].Text = "admin";
                ((Button)login.Controls.Find("buttonOk", true)[0]).PerformClick();
            };
            timer.Start();

            // The server plays AdminARM's messenger on the chosen port, and the client that Run
            // starts connects to it.
            using (var server = new MessagerServer(new ConnectionParameters("SFM.AdminARM", address, port)))
            using (var kernel = new StandardKernel(new DALDATIX.Core.CoreServiceLocator(), new DALDATIX.Core.SFMClientARM.SFMClientARMServiceLocator()))
            {
                var connected = new ManualResetEvent(false);
                var answered = new ManualResetEvent(false);
                Message answer = null;
                server.ClientConnected += (s, e) => connected.Set();
                server.MessageReceived += (s, e) => { answer = e.Message; answered.Set(); };
                server.Start();

                new ServiceLocator(kernel);
                var logic = new TestLogic();
                bool started = logic.Run();
                timer.Stop();

                Assert.True(started);
                var main = Assert.IsType<MainForm>(logic.Main);
                Assert.EndsWith(" - Администратор Администратор", main.Text.TrimEnd());

                Assert.True(connected.WaitOne(10000));
                // The client is the only connection, so it is Clients[0]; the request should be
                // answered with UpdatePath, which was set to Root.
                server.SendMessageTo(server.Clients[0], MessagerType.RequestUpdateSettings, null);
                Assert.True(answered.WaitOne(5000));
                Assert.Equal(Root, answer.MessageContent);
                main.Close();
            }
        }

        // A rejected incoming file goes to the error folder with its description and transport.ini,
        // and leaves the import folder.
        [Fact]
        public void RejectedMessageMovesToErrorFolder()
        {
            // Each transport test works under its own subfolder of Root, so their import and error
            // folders don't mix.
            string root = Path.Combine(Root, "transport");
            Directory.CreateDirectory(Path.Combine(root, "in"));
            File.WriteAllText(Path.Combine(root, "in", "doc.xml"), "<doc/>");
            CustomSettings.Default.ErrorMessagesPath = Path.Combine(root, "err");
            CustomSettings.Default.PathImportDocuments = Path.Combine(root, "in");
            var builder = new Authorization("RU", Module).Authorize(Server, "admin", "admin");
            var logic = new TransportLogic(builder, builder.UserManager.GetUserByLogin("admin"), null, CustomSettings.Default, null, null);

            // The source path's folder is not the import folder, yet the file named doc.xml there
            // is expected to leave it, and the three content bytes go to the error copy.
            Assert.True(logic.SaveMessageToErrorFolder(new byte[] { 60, 47, 62 }, @"C:\in\doc.xml", "Ошибка", TransportType.FileSystem));

            Assert.False(File.Exists(Path.Combine(root, "in", "doc.xml")));
            // The error folder holds one level of subfolder, then a folder named after the file
            // with a doc_ prefix; the first entry at each level is taken.
            string folder = Directory.GetDirectories(Directory.GetDirectories(Path.Combine(root, "err"))[0])[0];
            Assert.StartsWith("doc_", Path.GetFileName(folder));
            Assert.Equal(3, File.ReadAllBytes(Path.Combine(folder, "doc.xml")).Length);
            Assert.Contains("Ошибка", File.ReadAllText(Path.Combine(folder, "description.txt")));
            Assert.Equal("FileSystem", new IniFile(Path.Combine(folder, "transport.ini")).ReadValue("Transport", "TransportType"));
        }

        // "Получить новые" through the file transport sets a file without SignedData aside, with its description.
        [Fact]
        public void BadEnvelopeMovesToErrorFolder()
        {
            string root = Path.Combine(Root, "envelope");
            Directory.CreateDirectory(Path.Combine(root, "in"));
            Directory.CreateDirectory(Path.Combine(root, "out"));
            File.WriteAllText(Path.Combine(root, "in", "doc.1.xml"), "<ExportData/>");
            var config = CustomSettings.Default;
            // CustomSettings.Default is shared by the class's tests, so the transport type is
            // restored in the finally block even if the check throws.
            string transportType = config.TransportType;
            config.TransportType = "5";
            config.PathImportDocuments = Path.Combine(root, "in");
            config.PathExportDocuments = Path.Combine(root, "out");
            config.ErrorMessagesPath = Path.Combine(root, "err");
            config.CryptoProfileName = "client";
            var builder = new Authorization("RU", Module).Authorize(Server, "admin", "admin");
            // The passport is created only when it has no full name, so reruns against the same
            // database reuse it.
            if (string.IsNullOrEmpty(builder.SfmPassportManager.Get().FullName))
            {
                // The file transport's sender.
                var passport = builder.SfmPassportManager.Create();
                passport.VelvazoCode = 102;
                passport.FullName = "Организация клиента";
                builder.SfmPassportManager.Save(passport);
            }
            var logic = new TransportLogic(builder, builder.UserManager.GetUserByLogin("admin"), new ShownErrors(), config,
                new TransportLoggerLogic(), null) { MainForm = new MainForm() };
            try
            {
                logic.Initialize();
                // CheckIncoming reports success even though the file was set aside; the rejection
                // shows only in the error folder's description.
                Assert.True(logic.CheckIncoming());
            }
            finally
            {
                config.TransportType = transportType;
            }

            Assert.False(File.Exists(Path.Combine(root, "in", "doc.1.xml")));
            string folder = Directory.GetDirectories(Directory.GetDirectories(Path.Combine(root, "err"))[0])[0];
            Assert.Contains("не верный формат транспортного сообщения", File.ReadAllText(Path.Combine(folder, "description.txt")));
        }
    }
}
