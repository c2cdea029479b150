/*
 * Resolves services by generic type or by Type, optionally with Ninject parameters;
 * BaseServiceLocator implements it.
 */
using System;
using Ninject.Parameters;

namespace DALDATIX.Core.Common
{
    public interface IServiceLocator
    {
        T Get<T>();

        object Get(Type type);

        T Get<T>(params IParameter[] parameters);

        object Get(Type type, params IParameter[] parameters);
    }
}
