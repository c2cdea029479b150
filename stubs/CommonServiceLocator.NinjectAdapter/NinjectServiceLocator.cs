// Stand-in for CommonServiceLocator.NinjectAdapter (the Ninject adapter of CommonServiceLocator), written from the project's callers.
using System;
using System.Collections.Generic;
using Ninject;

namespace CommonServiceLocator.NinjectAdapter
{
    public class NinjectServiceLocator : ServiceLocatorImplBase
    {
        public NinjectServiceLocator(IKernel kernel)
        {
            Kernel = kernel;
        }

        public IKernel Kernel { get; private set; }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // Ignores the key, unlike the real adapter, which resolves named bindings.
            return Kernel.Get(serviceType);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return Kernel.GetAll(serviceType);
        }
    }
}
