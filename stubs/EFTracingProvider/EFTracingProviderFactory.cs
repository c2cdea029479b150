// Stand-in for EFTracingProvider (the provider factory, its services and registration), written from the project's callers.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Objects;
using System.Diagnostics;
using System.Linq;
using EFProviderWrapperToolkit;

namespace EFTracingProvider
{
    public static class EFTracingProviderConfiguration
    {
        public const string ProviderInvariantName = "EFTracingProvider";

        /// <summary>Registers the provider with DbProviderFactories under the name "EFTracingProvider".</summary>
        public static void RegisterProvider()
        {
            var table = ((DataSet)ConfigurationManager.GetSection("system.data")).Tables["DbProviderFactories"];
            foreach (var row in table.Rows.Cast<DataRow>().Where(r => (string)r["InvariantName"] == ProviderInvariantName).ToList())
                table.Rows.Remove(row);
            table.Rows.Add(ProviderInvariantName, ProviderInvariantName, ProviderInvariantName, typeof(EFTracingProviderFactory).AssemblyQualifiedName);
        }
    }

    public class EFTracingProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly EFTracingProviderFactory Instance = new EFTracingProviderFactory();

        public override DbConnection CreateConnection() => new EFTracingConnection();

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? EFTracingProviderServices.Instance : null;
        }
    }

    /// <summary>
    /// The services of the wrapped provider, named in the manifest token as "provider;token"; its commands are traced.
    /// </summary>
    internal class EFTracingProviderServices : DbProviderServices
    {
        public static readonly EFTracingProviderServices Instance = new EFTracingProviderServices();

        private static DbProviderServices ServicesOf(string invariantName)
        {
            return (DbProviderServices)((IServiceProvider)DbProviderFactories.GetFactory(invariantName)).GetService(typeof(DbProviderServices));
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            var parts = manifestToken.Split(new[] { ';' }, 2);
            return new DbProviderManifestWrapper(parts[0], ServicesOf(parts[0]).GetProviderManifest(parts[1]));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            var wrapped = ((DbConnectionWrapper)connection).WrappedConnection;
            var factoryType = DbProviderFactories.GetFactory(wrapped).GetType();
            var invariantName = DbProviderFactories.GetFactoryClasses().Rows.Cast<DataRow>()
                .Select(r => (string)r["InvariantName"])
                .First(n => DbProviderFactories.GetFactory(n).GetType() == factoryType);
            return invariantName + ";" + ServicesOf(invariantName).GetProviderManifestToken(wrapped);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var manifest = (DbProviderManifestWrapper)providerManifest;
            var definition = ServicesOf(manifest.WrappedProviderInvariantName).CreateCommandDefinition(manifest.WrappedManifest, commandTree);
            return new TracingCommandDefinition(definition);
        }

        private class TracingCommandDefinition : DbCommandDefinition
        {
            private readonly DbCommandDefinition wrapped;

            public TracingCommandDefinition(DbCommandDefinition wrapped)
            {
                this.wrapped = wrapped;
            }

            public override DbCommand CreateCommand() => new EFTracingCommand(wrapped.CreateCommand(), null);
        }
    }

    public static class EFTracingExtensionMethods
    {
        /// <summary>
        /// Sends the commands of every tracing connection of the context to a trace source, named
        /// "EntityFramework." + the container name where no name is given.
        /// </summary>
        public static void EnableTracing(this ObjectContext context, string traceSourceName = null)
        {
            var source = new TraceSource(traceSourceName ?? "EntityFramework." + context.DefaultContainerName);
            if (!context.TryUnwrapConnection(out EFTracingConnection connection))
                return;
            connection.CommandExecuting += (s, e) => source.TraceInformation(e.ToTraceString());
            connection.CommandFinished += (s, e) => source.TraceInformation(e.ToTraceString());
            connection.CommandFailed += (s, e) => source.TraceEvent(TraceEventType.Error, 0, e.ToTraceString());
        }
    }
}
