// Stand-in for Ninject (parameters and activation context), written from the project's callers: only the members they use.
using Ninject.Activation;

namespace Ninject.Parameters
{
    public interface IParameter
    {
        string Name { get; }

        object GetValue(IContext context);
    }

    /// <summary>Fills the constructor parameter of this name of the requested type.</summary>
    public class ConstructorArgument : IParameter
    {
        private readonly object value;

        public ConstructorArgument(string name, object value)
        {
            Name = name;
            this.value = value;
        }

        public string Name { get; }

        public object GetValue(IContext context)
        {
            return value;
        }
    }
}

namespace Ninject.Activation
{
    public interface IContext
    {
        IKernel Kernel { get; }
    }

    internal class Context : IContext
    {
        public Context(IKernel kernel)
        {
            Kernel = kernel;
        }

        public IKernel Kernel { get; }
    }
}
