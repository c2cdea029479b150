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
            var ctors = type.GetConstructors();
            if (ctors.Length == 0)
                throw new ActivationException("Error activating " + type + ": no public constructor.");
            var best = ctors.GroupBy(c => Score(c, arguments)).OrderByDescending(g => g.Key).First().ToList();
            if (best.Count > 1)
                throw new ActivationException("Error activating " + type + ": several constructors have the same score.");
            var context = new Context(this);
            var values = best[0].GetParameters().Select(p =>
            {
                var argument = arguments.FirstOrDefault(a => a.Name == p.Name);
                if (argument != null)
                    return argument.GetValue(context);
                return p.HasDefaultValue && !CanResolve(p.ParameterType) ? p.DefaultValue : Get(p.ParameterType);
            }).ToArray();
            try
            {
                return best[0].Invoke(values);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameter filled by an argument, an explicit binding or its default value adds one; any other
        /// parameter puts the constructor behind every constructor without such parameters.
        /// </summary>
        private int Score(ConstructorInfo ctor, List<ConstructorArgument> arguments)
        {
            // Constructors are ranked by their parameters alone. An Inject attribute on a
            // constructor counts for nothing in this stub, whereas Ninject's standard scorer puts
            // a constructor carrying that attribute ahead of every other.
            var score = 1;
            foreach (var p in ctor.GetParameters())
            {
                score++;
                if (!arguments.Any(a => a.Name == p.Name) && BindingsOf(p.ParameterType).Length == 0 && !p.HasDefaultValue && score > 0)
                    score += int.MinValue;
            }
            return score;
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
