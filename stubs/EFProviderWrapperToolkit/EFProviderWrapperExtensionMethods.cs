// Stand-in for EFProviderWrapperToolkit (extension methods), written from the project's callers.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;

namespace EFProviderWrapperToolkit
{
    public static class EFProviderWrapperExtensionMethods
    {
        /// <summary>The connection itself, then each connection it wraps, innermost last.</summary>
        public static IEnumerable<DbConnection> SelfAndWrappedConnections(this DbConnection connection)
        {
            for (var current = connection; current != null; current = (current as DbConnectionWrapper)?.WrappedConnection)
                yield return current;
        }

        /// <summary>Finds the wrapper of type TConnection under the store connection of the context.</summary>
        public static bool TryUnwrapConnection<TConnection>(this ObjectContext context, out TConnection result) where TConnection : DbConnection
        {
            var storeConnection = (context.Connection as EntityConnection)?.StoreConnection;
            result = storeConnection?.SelfAndWrappedConnections().OfType<TConnection>().FirstOrDefault();
            return result != null;
        }
    }
}
