using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AdminARM;
using AdminARM.Forms;
using AdminARM.Logics;
using ConfigurationHandler;
using DALDATIX.Common.Forms;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using Ninject;
using Xunit;

namespace Admin.Tests
{
    /// <summary>
    /// AdminARM as the program starts it, against the database that stubs/OracleDb/start-db.sh starts. MdiWorkLogic
    /// takes one main form per process, so the program is started once, on a UI thread of its own, and every test
    /// that works in its windows runs that work there through Run.
    /// </summary>
    internal static class AdminSession
    {
        public const string Module = "SFM.AdminARM";
        public static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "Admin.Tests." + Guid.NewGuid().ToString("N"));

        private static readonly Lazy<TestLogic> Started = new Lazy<TestLogic>(StartOnUiThread);

        static AdminSession()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            Directory.CreateDirectory(Path.Combine(Root, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            CustomSettings.Initialize("DALDATIX", Module);
            // Opens the file, as Core.Run does before it reads or writes any setting.
            Assert.True(CustomSettings.Default.IsInitialize);
        }

        /// <summary>Runs the static constructor: the settings of the test run are in place.</summary>
        public static void InitializeSettings()
        {
        }

        internal class TestLogic : BaseLogic
        {
            protected override string ModuleName { get { return Module; } }
            public MainForm Main { get { return (MainForm) MainForm; } }
            public IManagerBuilder Managers { get { return Builder; } }
            public int MessagerPort { get; set; }
        }

        public static TestLogic Logic { get { return Started.Value; } }

        /// <summary>The value of the non-public field name that owner's class or one of its bases declares.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
        }

        /// <summary>
        /// Runs action on the program's UI thread; an exception there fails the calling test.
        /// </summary>
        public static void Run(Action<MainForm> action)
        {
            var main = Logic.Main;
            Exception error = null;
            main.Invoke(new MethodInvoker(() =>
            {
                try { action(main); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// While the UI thread waits in a modal window (a dialog, a message box), a timer on it hands each newly
        /// open form of type T to answer until answer returns true.
        /// </summary>
        public static System.Windows.Forms.Timer Answer<T>(Func<T, bool> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault();
                if (form != null && answer(form))
                    timer.Dispose();
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Clicks item through the UI thread's message loop, as a user's click comes: an exception in its handler goes
        /// to Application.ThreadException (the program logs it) instead of to the test.
        /// </summary>
        public static void Click(ToolStripItem item)
        {
            var done = false;
            Logic.Main.BeginInvoke(new MethodInvoker(() =>
            {
                done = true;
                item.PerformClick();
            }));
            WaitFor(() => done);
            Application.DoEvents();
        }

        /// <summary>
        /// Pumps the UI thread's messages until done is true (10 s at most).
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        private static TestLogic StartOnUiThread()
        {
            TestLogic logic = null;
            Exception error = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // As Program.Main does: an exception in a window's event is logged, and the program goes on.
                Application.ThreadException += (s, e) => Logger.Instance.Error("Исключение в 'SFM.AdminARM'", e.Exception);
                try
                {
                    new ServiceLocator(new StandardKernel(new DALDATIX.Core.CoreServiceLocator(), new DALDATIX.Core.SFMAdminARM.SFMAdminARMServiceLocator()));
                    logic = Start();
                }
                catch (Exception e) { error = e; }
                ready.Set();
                if (error == null)
                    Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return logic;
        }

        /// <summary>
        /// Runs the program's start with its settings filled in; the modal login form is filled in and confirmed
        /// by a timer on the same thread.
        /// </summary>
        private static TestLogic Start()
        {
            var config = CustomSettings.Default;
            config.OracleServer = Server;
            config.Language = "Russian";
            config.UpdatePath = Path.GetTempPath();
            config.IsRunUpdate = false;
            config.FastiServer = "127.0.0.1";
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            config.MessagerConnectionPort = port.ToString();
            config.Save(true);

            Answer<LoginForm>(login =>
            {
                login.Controls.Find("textBoxLogin", true)[0].Text = "admin";
                login.Controls.Find("textBoxPassword", true)[0].Text = "admin";
                ((Button)login.Controls.Find("buttonOk", true)[0]).PerformClick();
                return true;
            });
            var logic = new TestLogic { MessagerPort = port };
            Assert.True(logic.Run());
            return logic;
        }
    }

    /// <summary>
    /// While alive, answers each message box the program shows, on any of its threads, with Answer (on the box's own
    /// thread), and keeps its text in Texts in the order shown.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.OK;

        public MessageBoxes()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && _answered.Add(f)).ToList())
                {
                    Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    var answer = Answer;
                    box.BeginInvoke(new MethodInvoker(() => box.DialogResult = answer));
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
