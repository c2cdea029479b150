using System;
using System.Windows.Forms;
using Ninject;
using DALDATIX.ResourceHandler;

namespace AdminARM
{
  /// <summary>
  /// Application context whose lifetime follows BaseLogic: the message loop ends when the logic
  /// reports completion, and the process restarts when it asks to.
  /// </summary>
  internal class Program : ApplicationContext
  {
    private readonly AdminARM.Logics.BaseLogic _logic;

    public Program()
    {
      _logic = new AdminARM.Logics.BaseLogic();
      _logic.BaseLogicComplete += logic_BaseLogicComplete;
      _logic.BaseLogicRestart += _logic_BaseLogicRestart;
    }

    private System.Threading.SynchronizationContext _ui;

    /// <summary>
    /// The updater asks on its own thread. Once the program runs, the restart is made on the UI
    /// thread, which is then in the modal window of the update: as Mono's Application.Exit ends
    /// that innermost message loop only, the process ends itself when the new one is started.
    /// </summary>
    private void _logic_BaseLogicRestart(object sender, EventArgs e)
    {
      if (_ui == null)
      {
        Application.Restart();
        return;
      }
      _ui.Post(state =>
      {
        Application.Restart();
        Environment.Exit(0);
      }, null);
    }

    public bool Run()
    {
      var started = _logic.Run();
      _ui = new WindowsFormsSynchronizationContext();
      return started;
    }

    private void logic_BaseLogicComplete(object sender, EventArgs e)
    {
      ExitThread();
    }

    [STAThread]
    private static void Main()
    {
      // log4net must be configured before the first Logger call, or the start message and later
      // errors are lost.
      log4net.Config.XmlConfigurator.Configure();
      Logger.Instance.Info("Старт 'SFM.AdminARM'");
      // Exceptions on the UI thread are only logged here, so the message loop keeps running after
      // them.
      Application.ThreadException += (sender, e) =>
        Logger.Instance.Error("Исключение в 'SFM.AdminARM'", e.Exception);
      Application.ApplicationExit += (sender, e) =>
        Logger.Instance.Info("Выход из 'SFM.AdminARM'\n");

      // Disposing the kernel at the end of the using block releases every binding, so nothing may
      // resolve services after Main returns.
      using (var kernel = new StandardKernel(
        new DALDATIX.Core.CoreServiceLocator(),
        new DALDATIX.Core.SFMAdminARM.SFMAdminARMServiceLocator()))
      {
        // The constructor publishes itself as ServiceLocator.Instance, which must happen before
        // Program builds BaseLogic.
        new ServiceLocator(kernel);
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        var program = new Program();
        // When Run returns false the message loop never starts and the process exits at once.
        if (program.Run())
        {
          try
          {
            // Blocks until ExitThread is called from the completion handler.
            Application.Run(program);
          }
          catch (Exception ex)
          {
            MessageBox.Show(SimpleResourceManager.Current.GetString("ProgramError") + ex.Message);
          }
        }
      }
    }
  }
}
