/*
 * Wraps a Ninject kernel as the application's service locator. The constructor stores the kernel,
 * exposes itself through the static Instance and registers this assembly's resource manager for
 * localization, and Bind forwards registrations to the kernel.
 */
using Ninject;
using Ninject.Syntax;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;
using AdminARM.Properties;

namespace AdminARM
{
  internal class ServiceLocator : BaseServiceLocator
  {
    public ServiceLocator(IKernel kernel)
    {
      Kernel = kernel;
      Instance = this;

      LocalizationService.Instance.RegisterManager(
        LocalizationService.GetKeyForCurrentAssembly(),
        Resources.ResourceManager
      );
    }

    protected override IKernel Kernel { get; set; }

    /// <summary>
    /// Holds the most recently constructed locator and stays null until one is created.
    /// </summary>
    internal static ServiceLocator Instance { get; private set; }

    /// <summary>
    /// Производит регистрацию реализаций интерфейсов.
    /// </summary>
    /// <typeparam name="T">Являтся интерфейсом производимого типа.</typeparam>
    public IBindingToSyntax<T> Bind<T>()
    {
      return Kernel.Bind<T>();
    }
  }
}
