// Stand-in for Ninject (bindings and their syntax), written from the project's callers: only the members they use.
using System;
using Ninject.Activation;
using Ninject.Parameters;

namespace Ninject.Syntax
{
    public interface IBindingRoot
    {
        IBindingToSyntax<T> Bind<T>();

        IBindingToSyntax<T> Rebind<T>();
    }

    /// <summary>
    /// In Ninject, To, ToSelf and ToMethod return syntax that also offers When, Named, With and On,
    /// but here the scope step is the only thing that can follow.
    /// </summary>
    public interface IBindingToSyntax<T>
    {
        IBindingInSyntax<T> To<TImplementation>() where TImplementation : T;

        IBindingInSyntax<T> ToSelf();

        IBindingInSyntax<T> ToMethod(Func<IContext, T> method);

        IBindingInSyntax<T> ToMethod<TImplementation>(Func<IContext, TImplementation> method) where TImplementation : T;
    }

    public interface IBindingInSyntax<T>
    {
        /// <summary>One instance per binding, made on first request and kept until the kernel is disposed.</summary>
        void InSingletonScope();
    }

    internal class BindingBuilder<T> : IBindingToSyntax<T>, IBindingInSyntax<T>
    {
        private readonly Binding binding;

        public BindingBuilder(Binding binding)
        {
            this.binding = binding;
        }

        public IBindingInSyntax<T> To<TImplementation>() where TImplementation : T
        {
            binding.Implementation = typeof(TImplementation);
            return this;
        }

        public IBindingInSyntax<T> ToSelf()
        {
            return To<T>();
        }

        public IBindingInSyntax<T> ToMethod(Func<IContext, T> method)
        {
            binding.Method = x => method(x);
            return this;
        }

        public IBindingInSyntax<T> ToMethod<TImplementation>(Func<IContext, TImplementation> method) where TImplementation : T
        {
            binding.Method = x => method(x);
            return this;
        }

        /// <summary>
        /// Ninject's InSingletonScope returns syntax for further configuration, but this one
        /// returns nothing.
        /// </summary>
        public void InSingletonScope()
        {
            binding.Singleton = true;
        }
    }

    internal class Binding
    {
        private bool created;
        private object instance;

        public Binding(Type service)
        {
            Implementation = service;
        }

        public Type Implementation { get; set; }

        public Func<IContext, object> Method { get; set; }

        public bool Singleton { get; set; }

        public object Resolve(StandardKernel kernel, IParameter[] parameters)
        {
            if (!Singleton)
                return Create(kernel, parameters);
            lock (this)
            {
                if (!created)
                {
                    instance = Create(kernel, parameters);
                    created = true;
                }
                return instance;
            }
        }

        private object Create(StandardKernel kernel, IParameter[] parameters)
        {
            return Method != null ? Method(new Context(kernel)) : kernel.Create(Implementation, parameters);
        }

        public void Release(IKernel kernel)
        {
            lock (this)
            {
                if (created && instance != kernel)
                    (instance as IDisposable)?.Dispose();
                created = false;
                instance = null;
            }
        }
    }
}
