using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientARM.Forms;
using ClientARM.Logics;
using ClientARM.Managers.CommandManagers;
using ConfigurationHandler;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.UpdateWorker;
using Xunit;
using Authorization = DALDATIX.DataManager.Authorization;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientForms.Tests
{
    /// <summary>
    /// ClientARM's dynamic-form commands as BaseLogic joins them (DynamicFormLogic over one main window; MdiWorkLogic
    /// takes one main window per process, so these tests have their own assembly), against the database that
    /// stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class DynamicFormCommandsTests
    {
        private const string Module = "SFM.ClientARM";
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
        private static readonly IManagerBuilder Builder;
        private static readonly MainForm Main;
        private static readonly DynamicFormLogic Logic;
        private static readonly Messages Shown = new Messages();

        static DynamicFormCommandsTests()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            var data = Path.Combine(Path.GetTempPath(), "ClientForms.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(data, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            CustomSettings.Initialize("DALDATIX", Module);
            Assert.True(CustomSettings.Default.IsInitialize);
            CustomSettings.Default.Language = "Russian";

            // The start as Core.Run and BaseLogic make it: login, main window, document cache, transport, commands.
            Builder = new Authorization("RU", Module).Authorize(Server, "admin", "admin");
            Builder.SessionManager.Set("Russian", Module);
            var user = Builder.UserManager.GetUserByLogin("admin");
            var role = Builder.RoleManager.Get();
            Main = new MainForm { IsMdiContainer = true };
            MdiWorkLogic.Init(Main);
            Main.Show();
            var cache = new DocumentCache(Builder.DocumentManager, Shown, data + Path.DirectorySeparatorChar, role);
            Logic = new DynamicFormLogic(CustomSettings.Default, Builder, user, role, new DynamicCommandManager(Shown), cache);
            Logic.RegisterCommands(new TransportLogic(Builder, user, Shown, CustomSettings.Default, null, cache));
        }

        // 031's update form: its close button raises Ok, which closes the form as Cancel does.
        [Fact]
        public void OkClosesTheUpdateForm()
        {
            var form = new SFMUpdateForm { MdiParent = Main };
            form.FormFillComplete += Logic.FormFormFillComplete;
            form.Show();

            Click(form, "buttonCancel");

            Assert.True(form.IsDisposed);
        }

        private static void Click(Form form, string button)
        {
            var type = form.GetType();
            while (type.GetField(button, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            ((Button)type.GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        }

        /// <summary>What the commands tell the user, kept instead of shown.</summary>
        private class Messages : IInformationManager
        {
            public readonly List<string> Errors = new List<string>();
            public readonly List<string> Information = new List<string>();

            public void ShowInformation(string message) { Information.Add(message); }
            public void ShowInformation(string message, string title) { Information.Add(message); }
            public void ShowWarning(string message, string title) { Information.Add(message); }
            public void ShowError(string message) { Errors.Add(message); }
            public void ShowError(string message, string title) { Errors.Add(message); }
            public void ShowError(DataManagerException ex) { Errors.Add(ex.ToString()); }
            public void ShowError(Exception ex, out string errorMessage) { Errors.Add(errorMessage = ex.Message); }
            public void ShowAuthorizationException(AuthorizationException ex) { Errors.Add(ex.ToString()); }
            public void ShowAuthorizationException(AuthorizationException ex, out string errorMessage) { Errors.Add(errorMessage = ex.Message); }
        }
    }
}
