// Stand-in for the schema files of Entity Framework 4 that Mono's System.Data.Entity lacks (the CSDL, SSDL, MSL and
// provider manifest schemas, System.Data.Resources.*): EF asks for them by resource name, and AppDomain.ResourceResolve
// hands over the EntityFramework 6.4.4 assembly, which carries copies under the same names (embedded here at build time).
// ODP.NET needs no such thing on .NET Framework; the stand-in installs it with its first connection, as the programs
// open an Oracle connection (login) before they build any EF context.
using System;
using System.IO;
using System.Reflection;

namespace Oracle.DataAccess.Client
{
    internal static class EntitySchemas
    {
        private static Assembly copies;

        internal static void Install()
        {
            AppDomain.CurrentDomain.ResourceResolve += Resolve;
        }

        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            if (args.Name == null || !args.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal)) return null;
            lock (typeof(EntitySchemas))
            {
                if (copies == null)
                    using (var stream = typeof(EntitySchemas).Assembly.GetManifestResourceStream("Oracle.DataAccess.EF.EntityFramework.dll"))
                    using (var bytes = new MemoryStream())
                    {
                        stream.CopyTo(bytes);
                        copies = Assembly.Load(bytes.ToArray());
                    }
                return copies;
            }
        }
    }
}
