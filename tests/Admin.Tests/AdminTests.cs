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
using DALDATIX.Messager.Client;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Exceptions;
using FormsLibrary;
using Ninject;
using Xunit;

namespace Admin.Tests
{
    /// <summary>
    /// AdminARM's start and main-window jobs, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    [Collection(AdminSession.Module)]
    public class AdminTests
    {
        static AdminTests()
        {
            AdminSession.InitializeSettings();
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        // MdiWorkLogic takes one main form per process: the program started by AdminSession is shared by the tests.
        [Fact]
        public void StartOpensMainFormAndMessengerListsConnectedWorkplace()
        {
            var port = AdminSession.Logic.MessagerPort;
            AdminSession.Run(main =>
            {
                Assert.EndsWith(" - Администратор Администратор", main.Text.TrimEnd());

                Field<ToolStripMenuItem>(main, "toolStripMenuItemMessageSender").PerformClick();
                var form = main.MdiChildren.OfType<MessagerAdminForm>().Last();
                var list = form.Controls.OfType<ListView>().Single();

                // The messenger listens on the address the program takes for this machine.
                var ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
                var client = new MessagerClient(new ConnectionParameters("Рабочее место 1", ip, port));
                // The admin updates its form on the UI thread while the client connects, so the client connects from another thread.
                new System.Threading.Thread(() =>
                {
                    // The messenger starts listening on its own thread and may not be up yet.
                    for (var i = 0; i < 50 && !client.Connected; i++)
                        try { client.Connect(); } catch (CommunicateException) { System.Threading.Thread.Sleep(200); }
                }) { IsBackground = true }.Start();
                var until = DateTime.Now.AddSeconds(10);
                while (list.Items.Count == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                Assert.Equal("Рабочее место 1", list.Items.Cast<ListViewItem>().Single().Text);
                client.Close();
                form.Close();
            });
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
                    Field<ToolStripMenuItem>(form, name).PerformClick();
                Field<ToolStripComboBox>(form, "UILanguageCombobox").SelectedIndex = 1;

                Assert.Equal(new[] { "users", "documents", "settings", "update", "version", "language Kazakh" }, raised);
            }
        }
    }
}
