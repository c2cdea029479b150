/*
 * Registers the program's services with the Ninject kernel. Load binds the data-access types
 * first, then the business-logic types (currently none), then the view-model locator, and only
 * then publishes the module through Instance. Data-access binding makes the service locator,
 * localization, resources, every Entity Framework ObjectContext, the time service, directory
 * services and the messages service into singletons. Each context is created lazily on its first
 * request, built by EFContextBuilder.
 */
using System.Diagnostics.CodeAnalysis;
using System.Data.Objects;
using Ninject;
using Ninject.Modules;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.EF;
using DALDATIX.Core.DAL.EF.Directory;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.PrintEngine;
using DALDATIX.Core.PL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL.Exceptions;
using DALDATIX.Core.DAL.EF.FM1;
using DALDATIX.Core.DAL.EF.RegistrationRequest;
using Ninject.Parameters;
using DALDATIX.Core.DAL.EF.SLC;

namespace DALDATIX.Core
{
    public class CoreServiceLocator : BaseServiceLocatorModule
    {
        internal static CoreServiceLocator Instance { get; private set; }


        public override void Load()
        {
            BindDALTypes();
            BindBLTypes();
            BindPLTypes();

            // Instance is assigned only after all bindings are made, so it stays null until Load
            // has finished.
            Instance = this;
        }

        void InitLocalizationService()
        {
            var localizationService = Kernel.Get<LocalizationService>();
            localizationService.RegisterManager(LocalizationService.GetKeyForCurrentAssembly(), Properties.Resources.ResourceManager);
        }

        /// <summary>
        /// Регистрация слоя представления
        /// </summary>
        void BindPLTypes()
        {
            Kernel.Bind<ViewModelLocator>().ToSelf().InSingletonScope();
        }

        /// <summary>
        /// Регистрация слоя бизнес-логики
        /// </summary>
        void BindBLTypes()
        {
        }

        /// <summary>
        /// Регистрация слоя доступа к данным
        /// </summary>
        void BindDALTypes()
        {
            // IServiceLocator resolves to this module instance itself rather than to a new object.
            Kernel.Bind<IServiceLocator>().ToMethod<CoreServiceLocator>(x=>this).InSingletonScope();
            Kernel.Bind<LocalizationService>().ToMethod(x => LocalizationService.Instance).InSingletonScope();

            // This call must come after the LocalizationService binding above, because
            // InitLocalizationService resolves that service from the kernel.
            InitLocalizationService();

            Kernel.Bind<ResourcesService>().ToSelf().InSingletonScope();
            BindDBContext<HandbooksContext>();
            BindDBContext<SFMContext>();
            BindDBContext<SLKContext>();
            BindDBContext<DbTransportWebFM2Context>();
            BindDBContext<FM1MessagesContext>();
            BindDBContext<FM2MessagesContext>();
            BindDBContext<DBTransportWebContext>();
            BindDBContext<ImportContext>();
            BindDBContext<DirectoryContext>();
            BindDBContext<RegistrationRequestContext>();
            BindDBContext<SLCContext>();

            Kernel.Bind<ITimeService>().To<DBTimeService>().InSingletonScope();

            Kernel.Bind<IDirectoryService>().To<DirectoryService>().InSingletonScope();
            Kernel.Bind<IFM1DirectoryService>().To<FM1DirectoryService>().InSingletonScope();

            Kernel.Bind<MessagesService>().ToSelf().InSingletonScope();
         }
        void BindDBContext<T>() where T : ObjectContext
        {
            Kernel.Bind<T>().ToMethod(x =>
            {
                // Locking on typeof(T) serialises construction of one context type, while
                // different context types can still be built at the same time.
                lock (typeof(T))
                {
                    // The argument name "objectContextUtility" must match the constructor
                    // parameter name, and each context gets its own new ObjectContextUtility.
                    var create=Kernel.Get<EFContextBuilder>(new ConstructorArgument("objectContextUtility", new ObjectContextUtility())).Create<T>();
                    return create;
                }
            }).InSingletonScope();
        }
    }
}
