// Stand-in for WPF's presence, which Mono lacks: Entity Framework reads every type of the assembly that holds the
// entity classes (Assembly.GetTypes), and DALDATIX.Core also holds WPF views, controls and converters, whose types do
// not load without PresentationFramework. Once the program has connected (as with EntitySchemas), Mono gets the
// stand-in PresentationFramework (stubs/PresentationFramework, embedded here) through AppDomain.AssemblyResolve; the
// start, before any connection, still finds no WPF.
using System;
using System.IO;
using System.Reflection;

namespace Oracle.DataAccess.Client
{
    internal static class WpfTypes
    {
        private static Assembly standIn;

        internal static void Install()
        {
            AppDomain.CurrentDomain.AssemblyResolve += Resolve;
        }

        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            if (new AssemblyName(args.Name).Name != "PresentationFramework") return null;
            lock (typeof(WpfTypes))
            {
                if (standIn == null)
                    using (var stream = typeof(WpfTypes).Assembly.GetManifestResourceStream("Oracle.DataAccess.EF.PresentationFramework.dll"))
                    using (var bytes = new MemoryStream())
                    {
                        stream.CopyTo(bytes);
                        standIn = Assembly.Load(bytes.ToArray());
                    }
                return standIn;
            }
        }
    }
}
