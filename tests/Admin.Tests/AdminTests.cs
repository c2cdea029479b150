using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AdminARM;
using AdminARM.Forms;
using AdminARM.Logics;
using ConfigurationHandler;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Interfaces;
using Ninject;
using Xunit;

namespace Admin.Tests
{
    /// <summary>
    /// AdminARM's start and main-window jobs, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class AdminTests
    {
        private const string Module = "SFM.AdminARM";
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        static AdminTests()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            var data = Path.Combine(Path.GetTempPath(), "Admin.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(data, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            CustomSettings.Initialize("DALDATIX", Module);
            // Opens the file, as Core.Run does before it reads or writes any setting.
            Assert.True(CustomSettings.Default.IsInitialize);
        }

        private class TestLogic : BaseLogic
        {
            protected override string ModuleName { get { return Module; } }
            public IMainForm Main { get { return MainForm; } }
        }

        [Fact]
        public void StartLogsInAndOpensMainFormWithUserName()
        {
            var config = CustomSettings.Default;
            config.OracleServer = Server;
            config.Language = "Russian";
            config.UpdatePath = Path.GetTempPath();
            config.IsRunUpdate = false;
            config.FastiServer = "127.0.0.1";
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            config.MessagerConnectionPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            config.Save(true);

            // The login form is modal: a timer on the same thread fills it in and presses OK.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var login = Application.OpenForms.OfType<LoginForm>().FirstOrDefault();
                if (login == null) return;
                login.Controls.Find("textBoxLogin", true)[0].Text = "admin";
                login.Controls.Find("textBoxPassword", true)[0].Text = "admin";
                ((Button)login.Controls.Find("buttonOk", true)[0]).PerformClick();
            };
            timer.Start();

            using (var kernel = new StandardKernel(new DALDATIX.Core.CoreServiceLocator(), new DALDATIX.Core.SFMAdminARM.SFMAdminARMServiceLocator()))
            {
                new ServiceLocator(kernel);
                var logic = new TestLogic();
                var started = logic.Run();
                timer.Stop();

                Assert.True(started);
                var main = Assert.IsType<MainForm>(logic.Main);
                Assert.EndsWith(" - Администратор Администратор", main.Text.TrimEnd());
                main.Close();
            }
        }

        [Fact]
        public void SettingsFormWritesTypedValuesIntoSettings()
        {
            using (var form = new SettingsForm())
            {
                form.Show();
                form.Controls.Find("TextBoxOracleServer", true)[0].Text = "db.example:1521/orcl";
                form.Controls.Find("txtPort", true)[0].Text = "7001";

                Assert.Equal("db.example:1521/orcl", CustomSettings.Default.OracleServer);
                Assert.Equal("7001", CustomSettings.Default.MessagerConnectionPort);
            }
        }

        [Fact]
        public void MenuItemsRaiseTheirJobEvents()
        {
            using (var form = new MainForm())
            {
                var raised = new System.Collections.Generic.List<string>();
                form.ShowUsersForm += (s, e) => raised.Add("users");
                form.ShowDocumentsFrom += (s, e) => raised.Add("documents");
                form.ShowSettingsForm += (s, e) => raised.Add("settings");
                form.MainFormCheckUpdate += (s, e) => raised.Add("update");
                form.ShowVersion += (s, e) => raised.Add("version");
                form.LanguageChanged += (s, e) => raised.Add("language " + CustomSettings.Default.Language);

                foreach (var name in new[] { "toolStripMenuItemUsersWork", "toolStripMenuItemDocumentsWork", "toolStripMenuItemOptionsSettings", "toolStripMenuItemUpdatesGet", "версияToolStripMenuItem" })
                    ((ToolStripMenuItem)typeof(MainForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick();
                ((ToolStripComboBox)typeof(MainForm).GetField("UILanguageCombobox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).SelectedIndex = 1;

                Assert.Equal(new[] { "users", "documents", "settings", "update", "version", "language Kazakh" }, raised);
            }
        }
    }
}
