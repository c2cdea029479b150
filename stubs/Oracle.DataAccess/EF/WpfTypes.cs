// Stand-in for WPF's presence, which Mono lacks: Entity Framework reads every type of the assembly that holds the
// entity classes (Assembly.GetTypes), and DALDATIX.Core also holds WPF views, controls and converters, whose types do
// not load without PresentationFramework; the services take view models that hold PresentationCore types. Once the
// program has connected (as with EntitySchemas), Mono gets the stand-ins (stubs/PresentationFramework,
// stubs/PresentationCore, embedded here) through AppDomain.AssemblyResolve; the start, before any connection, still
// finds no WPF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Oracle.DataAccess.Client
{
    internal static class WpfTypes
    {
        private static readonly Dictionary<string, Assembly> standIns = new Dictionary<string, Assembly>();

        internal static void Install()
        {
            AppDomain.CurrentDomain.AssemblyResolve += Resolve;
        }

        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name).Name;
            if (name != "PresentationFramework" && name != "PresentationCore") return null;
            lock (standIns)
            {
                Assembly standIn;
                if (!standIns.TryGetValue(name, out standIn))
                    using (var stream = typeof(WpfTypes).Assembly.GetManifestResourceStream("Oracle.DataAccess.EF." + name + ".dll"))
                    using (var bytes = new MemoryStream())
                    {
                        stream.CopyTo(bytes);
                        standIns[name] = standIn = Assembly.Load(bytes.ToArray());
                    }
                return standIn;
            }
        }
    }
}
