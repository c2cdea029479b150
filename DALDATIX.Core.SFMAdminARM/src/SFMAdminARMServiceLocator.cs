/*
 * Registers this module's Ninject bindings and its localized resources. Load binds data-access
 * types, then business types, then the empty presentation step, registers the resource manager,
 * and only then publishes the module as the static Instance. The object context is built on first
 * resolution through EFContextBuilder and then reused as a singleton.
 */
#region Using Directives

using Ninject;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.SFMAdminARM.BL;
using DALDATIX.Core.SFMAdminARM.DAL;
using DALDATIX.Core.SFMAdminARM.DAL.EF;

#endregion

namespace DALDATIX.Core.SFMAdminARM
{
    public class SFMAdminARMServiceLocator : Common.BaseServiceLocatorModule
    {
        #region Properties

        internal static SFMAdminARMServiceLocator Instance
        {
            get;
            private set;
        }

        #endregion

        #region BaseServiceLocatorModule Methods

        public override void Load()
        {
            BindDALTypes();
            BindBLTypes();
            BindPLTypes();
            LocalizationService.Instance.RegisterManager(LocalizationService.GetKeyForCurrentAssembly(), Properties.Resources.ResourceManager);
            // Set last, so code reading Instance finds the bindings already in place.
            Instance = this;
        }

        private void BindPLTypes()
        {
        }

        private void BindBLTypes()
        {
            Kernel.Bind<SfmXmlMessageCreatorFactory>().ToSelf().InSingletonScope();
        }

        private void BindDALTypes()
        {
            // Rebind replaces any earlier binding for this interface, so this implementation is
            // the one resolved.
            Kernel.Rebind<IRegistrationRequestService>().To<SFMRegistrationRequestService>().InSingletonScope();
            BindDBContext<SfmRegistrationRequestContext>();
        }
        
        #endregion
       
        #region Private Methods

        private void BindDBContext<T>() where T : System.Data.Objects.ObjectContext
        {
            // ToMethod defers creation until the first request, and singleton scope makes later
            // requests reuse that context.
            Kernel.Rebind<T>().ToMethod(x => CreateDbContext<T>()).InSingletonScope();
        }

        private T CreateDbContext<T>() where T : System.Data.Objects.ObjectContext
        {
            // Locking on the type object lets only one thread at a time create a context of each
            // type.
            lock (typeof(T))
            {
                return Kernel.Get<EFContextBuilder>(new Ninject.Parameters.ConstructorArgument("objectContextUtility", new SfmObjectContextUtility())).Create<T>();
            }
        }

        #endregion
    }
}
