/*
 * Two abstract bases implement IServiceLocator by forwarding each lookup to a Ninject kernel. In
 * the first, a subclass supplies the kernel. The second is itself a NinjectModule and uses the
 * kernel it is loaded into.
 */
using System;
using Ninject;
using Ninject.Modules;
using Ninject.Parameters;

namespace DALDATIX.Core.Common
{
    public abstract class BaseServiceLocator : IServiceLocator
    {
        protected abstract IKernel Kernel { get; set; }

        public T Get<T>() { return Kernel.Get<T>(); }

        public object Get(Type type) { return Kernel.Get(type); }

        public T Get<T>(params IParameter[] parameters) { return Kernel.Get<T>(parameters); }

        public object Get(Type type, params IParameter[] parameters) { return Kernel.Get(type, parameters); }
    }

    public abstract class BaseServiceLocatorModule : NinjectModule, IServiceLocator
    {
        /// <summary>
        /// Unlike every other overload here, this one catches any resolution exception and returns
        /// default(T), which is null for reference types.
        /// </summary>
        public T Get<T>()
        {
            try
            {
                return Kernel.Get<T>();
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public object Get(Type type) { return Kernel.Get(type); }

        public T Get<T>(params IParameter[] parameters) { return Kernel.Get<T>(parameters); }

        public object Get(Type type, params IParameter[] parameters) { return Kernel.Get(type, parameters); }
    }
}
