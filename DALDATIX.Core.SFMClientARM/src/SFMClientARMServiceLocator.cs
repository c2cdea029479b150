/*
 * Registers the SFM workstation's data services and entity contexts with the Ninject kernel when
 * the module loads. Load binds the data-layer types first, then registers this assembly's resource
 * manager with LocalizationService, and only then publishes the module through Instance, so
 * Instance stays null until loading has finished. Every binding made here uses singleton scope,
 * and the entity contexts are built on first request through EFContextBuilder.
 */
using Ninject;
using Ninject.Parameters;
using DALDATIX.Core.BL;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.SFMClientARM.DAL;
using DALDATIX.Core.SFMClientARM.DAL.EF;
using DALDATIX.Core.BL.SLC;
using System.Data.Objects;
using DALDATIX.Core.SFMClientARM.Properties;
using DALDATIX.Core.SFMClientARM.DAL.EF.FM1;

namespace DALDATIX.Core.SFMClientARM
{
  public class SFMClientARMServiceLocator:BaseServiceLocatorModule
  {
    internal static SFMClientARMServiceLocator Instance { get; private set; }

    public override void Load()
    {
      BindDALTypes();
      BindBLTypes();
      BindPLTypes();

      LocalizationService.Instance.RegisterManager(LocalizationService.GetKeyForCurrentAssembly(), Properties.Resources.ResourceManager);

      Instance = this;
    }

    private void BindPLTypes()
    {
    }

    private void BindBLTypes()
    {
    }

    private void BindDALTypes()
    {
      Kernel.Bind<RuleService>().ToSelf().InSingletonScope();
      Kernel.Bind<RegistrationRequestXmlStructureValidator>().ToSelf().InSingletonScope();
      Kernel.Bind<XmlLogicalValidator>().ToSelf().InSingletonScope();

      // Rebind drops any binding another module made for these interfaces, so these SFM
      // implementations take effect. The plain Bind calls only add bindings.
      Kernel.Rebind<IRegistrationRequestService>().To<SFMRegistrationRequestService>().InSingletonScope();
      Kernel.Rebind<IMembershipService>().To<SFMClientARMMembershipService>().InSingletonScope();

      Kernel.Bind<IFM1MessagesService>().To<SFMFM1MessagesService>().InSingletonScope();

      Kernel.Bind<IAdditionalInfoService>().To<SFMAdditionalInfoService>().InSingletonScope();
      Kernel.Bind<IReceiptService>().To<SFMReceiptService>().InSingletonScope();

      BindDBContext<SfmRegistrationRequestContext>();
      BindDBContext<FM1MessagesContext>();
    }

    private void BindDBContext<T>() where T : ObjectContext
    {
      // The factory runs on the first resolution of T, and the context it returns is then shared
      // by every consumer in the kernel. Locking on typeof(T) serialises concurrent creation of
      // the same context type. Each creation gets a new SfmObjectContextUtility, which is handed
      // to EFContextBuilder through the constructor parameter named objectContextUtility.
      Kernel.Rebind<T>().ToMethod(x =>
                                            {
                                              lock (typeof (T))
                                              {
                                                var objectContextUtility = new SfmObjectContextUtility();
                                                return Kernel.Get<EFContextBuilder>(
                                                  new ConstructorArgument("objectContextUtility",
                                                                          objectContextUtility)).Create<T>();
                                              }
                                            
                                            }).InSingletonScope();
    }
  }
}
