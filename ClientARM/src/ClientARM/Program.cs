/*
 * Starts the WinForms client. Main sets up log4net logging, builds a Ninject kernel from two
 * module sets and publishes it through ServiceLocator, then creates Program, which owns a
 * BaseLogic and listens for its completion and restart events. The message loop starts only when
 * BaseLogic.Run returns true; otherwise the kernel is disposed and Main returns. Completion ends
 * the loop through ExitThread, and a restart request is posted to the UI thread through the
 * synchronization context captured in Run. An exception thrown during startup or out of the
 * message loop is shown in a critical-error box built from localized strings.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using ClientARM.Logics;
using log4net.Config;
using Ninject;
using DALDATIX.Common.Interfaces;
using DALDATIX.Core;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;
using DALDATIX.Core.SFMClientARM;
using DALDATIX.ResourceHandler;

namespace ClientARM
{
    /// <summary>
    /// Program is the ApplicationContext given to Application.Run, so ExitThread on it ends that
    /// loop; IExit is met by ApplicationExit.
    /// </summary>
    class Program : ApplicationContext, IExit
    {
        private readonly BaseLogic _logic;

        /// <summary>
        /// The handlers are attached here, before Run, so events that BaseLogic raises while it
        /// runs are already handled.
        /// </summary>
        private Program()
        {
            _logic = new BaseLogic();
            _logic.BaseLogicComplete += LogicBaseLogicComplete;
            _logic.BaseLogicRestart += LogicBaseLogicRestart;
            try
            {
                SetTheme("Royale", "NormalColor");
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // Without PresentationFramework (WPF) there is no WPF content to theme; the WinForms part still runs.
                Logger.Instance.Error("Тема WPF не установлена", ex);
            }
        }

        [STAThread]
        private static void Main()
        {
            // Logging is configured first so that the start message and the handlers below can
            // write to the log.
            XmlConfigurator.Configure();
            Logger.Instance.Info("Старт 'SFM.ClientARM'");
            // This handler only logs; a second, message-box handler is added only after Run
            // succeeds, and from then on both fire.
            Application.ThreadException += (sender, e) => Logger.Instance.Error("Исключение в 'SFM.ClientARM'", e.Exception);
            Application.ApplicationExit += (sender, e) => Logger.Instance.Info("Выход из 'SFM.ClientARM'\n");
            try
            {
                // The using disposes the kernel once Application.Run returns or Run returns false.
                using (var kernel = new StandardKernel(new CoreServiceLocator(), new SFMClientARMServiceLocator()))
                {
                    // The constructor stores itself in ServiceLocator.Instance, so the result is
                    // not kept; this must come before anything that resolves services through that
                    // instance, such as SLCHelper.
                    new ServiceLocator(kernel);
                    // Both calls must come before any window is created, since
                    // SetCompatibleTextRenderingDefault throws once one exists.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    var program = new Program();
                    if (program.Run())
                    {
                        Application.ThreadException += Application_ThreadException;
                        Application.Run(program);
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the full exception text with its stack trace in the box,
                // after the localized heading and an "Error: " line.
                MessageBox.Show(
                    string.Format("{0}\n{1}: {2}",
                        SimpleResourceManager.Current.GetString("CriticalErrorInProgram"),
                        SimpleResourceManager.Current.GetString("Error"),
                        ex.ToString()),
                    SimpleResourceManager.Current.GetString("CriticalError"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1,
                    0);
            }
        }

        public void ApplicationExit()
        {
            // Ending this context's thread loop makes Application.Run in Main return, after which
            // the kernel is disposed.
            ExitThread();
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }

        private bool Run()
        {
            // Created on the main STA thread before _logic.Run, so a restart raised during or
            // after it finds _ui set, and posted work runs on this thread once its loop pumps
            // messages.
            _ui = new WindowsFormsSynchronizationContext();
            return _logic.Run();
        }

        private void LogicBaseLogicComplete(object sender, EventArgs e)
        {
            ApplicationExit();
        }

        /// <summary>
        /// Null until Run is called; only LogicBaseLogicRestart reads it.
        /// </summary>
        private SynchronizationContext _ui;

        /// <summary>
        /// The updater asks on its own thread, while the UI thread is in the update's modal window
        /// (at the start and from the Обновления menu): the restart is made on the UI thread, and as
        /// Mono's Application.Exit ends that innermost message loop only, the process ends itself
        /// once the new one is started.
        /// </summary>
        private void LogicBaseLogicRestart(object sender, EventArgs e)
        {
            // Post is asynchronous: the thread that raised the event continues without waiting for
            // the restart.
            _ui.Post(state =>
            {
                Application.Restart();
                Environment.Exit(0);
            }, null);
        }

        /// <summary>
        /// Установка темы приложения
        /// </summary>
        /// <param name="themeName">Метод 'SetTheme обрабатывает следующие значения:'Aero', 'Aero2', 'AeroLite', 'Classic', 'Luna.Blue', 'Luna.Homestead', 'Luna.Metallic', 'Luna.NormalColor', 'Luna.Olive', 'Luna.Silver', 'Royale''</param>
        /// <param name="themeColor">Метод 'SetTheme' обрабатывает следующие значения: 'NormalColor', 'HomeStead', 'Metallic''</param>
        public static void SetTheme(string themeName, string themeColor)
        {
            // Naming System.Windows.Window loads PresentationFramework; if it is missing, a
            // FileNotFoundException reaches the constructor's catch.
            Assembly presentationFrameworkAssembly = Assembly.GetAssembly(typeof(System.Windows.Window));
            Type wrapperType = presentationFrameworkAssembly.GetType("MS.Win32.UxThemeWrapper");

            // The fields are private statics of the WPF theme wrapper, so they are found by name
            // through reflection and set with a null target.
            FieldInfo activeField = wrapperType.GetField("_isActive", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo themeColorField = wrapperType.GetField("_themeColor", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo themeNameField = wrapperType.GetField("_themeName", BindingFlags.NonPublic | BindingFlags.Static);

            // Marking themes active and overwriting the cached name and color makes WPF use the
            // given theme instead of the one read from the system.
            activeField.SetValue(null, true);
            themeColorField.SetValue(null, themeColor);
            themeNameField.SetValue(null, themeName);
        }
    }

    /// <summary>
    /// Concrete BaseServiceLocator over the Ninject kernel; Instance refers to the most recently
    /// constructed locator.
    /// </summary>
    class ServiceLocator : BaseServiceLocator
    {
        public ServiceLocator(IKernel kernel)
        {
            Kernel = kernel;
            Instance = this;
            // Registers this assembly's resources under its own key, so localized lookups for this
            // assembly go to Properties.Resources.
            LocalizationService.Instance.RegisterManager(LocalizationService.GetKeyForCurrentAssembly(),
                ClientARM.Properties.Resources.ResourceManager);
        }

        override protected IKernel Kernel { get; set; }
        internal static ServiceLocator Instance { get; private set; }

        /// <summary>
        /// Exposes kernel binding so callers can add bindings after the locator has been built.
        /// </summary>
        public Ninject.Syntax.IBindingToSyntax<T> Bind<T>()
        {
            return Kernel.Bind<T>();
        }
    }
}
