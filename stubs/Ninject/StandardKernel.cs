// Stand-in for Ninject (the kernel), written from the project's callers: only the members they use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;

namespace Ninject
{
    public interface IKernel : IBindingRoot, IDisposable
    {
        T Get<T>(params IParameter[] parameters);

        object Get(Type service, params IParameter[] parameters);

        IEnumerable<object> GetAll(Type service);
    }

    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message) { }
    }

    /// <summary>
    /// Resolves a type through its binding; an unbound concrete class is built through its constructor
    /// (a new instance each time). Constructor arguments apply to the requested type only.
    /// </summary>
    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, List<Binding>> bindings = new Dictionary<Type, List<Binding>>();

        public StandardKernel(params INinjectModule[] modules)
        {
            Bind<IKernel>().ToMethod(x => this);
            foreach (var module in modules)
                module.OnLoad(this);
        }

        public IBindingToSyntax<T> Bind<T>()
        {
            var binding = new Binding(typeof(T));
            lock (bindings)
            {
                if (!bindings.TryGetValue(typeof(T), out var list))
                    bindings[typeof(T)] = list = new List<Binding>();
                list.Add(binding);
            }
            return new BindingBuilder<T>(binding);
        }

        public IBindingToSyntax<T> Rebind<T>()
        {
            lock (bindings)
                bindings.Remove(typeof(T));
            return Bind<T>();
        }

        public T Get<T>(params IParameter[] parameters)
        {
            return (T)Get(typeof(T), parameters);
        }

        public object Get(Type service, params IParameter[] parameters)
        {
            var list = BindingsOf(service);
            if (list.Length > 1)
                throw new ActivationException("Error activating " + service + ": more than one matching bindings are available.");
            if (list.Length == 1)
                return list[0].Resolve(this, parameters);
            if (IsSelfBindable(service))
                return Create(service, parameters);
            throw new ActivationException("Error activating " + service + ": no matching bindings are available, and the type is not self-bindable.");
        }

        public IEnumerable<object> GetAll(Type service)
        {
            return BindingsOf(service).Select(b => b.Resolve(this, new IParameter[0])).ToList();
        }

        internal object Create(Type type, IParameter[] parameters)
        {
            var arguments = parameters.OfType<ConstructorArgument>().ToList();
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var targets = ctor.GetParameters();
                if (!targets.All(p => arguments.Any(a => a.Name == p.Name) || CanResolve(p.ParameterType) || p.HasDefaultValue))
                    continue;
                var context = new Context(this);
                var values = targets.Select(p =>
                {
                    var argument = arguments.FirstOrDefault(a => a.Name == p.Name);
                    if (argument != null)
                        return argument.GetValue(context);
                    return CanResolve(p.ParameterType) ? Get(p.ParameterType) : p.DefaultValue;
                }).ToArray();
                try
                {
                    return ctor.Invoke(values);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            throw new ActivationException("Error activating " + type + ": no constructor can be filled.");
        }

        private bool CanResolve(Type service)
        {
            return BindingsOf(service).Length > 0 || IsSelfBindable(service);
        }

        private static bool IsSelfBindable(Type type)
        {
            return type.IsClass && !type.IsAbstract && type != typeof(string) && !type.ContainsGenericParameters;
        }

        private Binding[] BindingsOf(Type service)
        {
            lock (bindings)
                return bindings.TryGetValue(service, out var list) ? list.ToArray() : new Binding[0];
        }

        public void Dispose()
        {
            Binding[] all;
            lock (bindings)
            {
                all = bindings.Values.SelectMany(l => l).ToArray();
                bindings.Clear();
            }
            foreach (var binding in all)
                binding.Release(this);
        }
    }
}
