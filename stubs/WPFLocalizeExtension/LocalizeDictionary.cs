// Stand-in for WPFLocalizeExtension (the localization engine), written from the project's callers: only the members they use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace WPFLocalizeExtension.Engine
{
    /// <summary>
    /// Holds the culture the extensions localize to and finds values in the "Dict" resources of an assembly.
    /// </summary>
    public sealed class LocalizeDictionary
    {
        private readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();

        private LocalizeDictionary()
        {
            Culture = Thread.CurrentThread.CurrentUICulture;
        }

        public static LocalizeDictionary Instance { get; } = new LocalizeDictionary();

        public CultureInfo Culture { get; set; }

        /// <summary>
        /// The value of the key in the resources of the assembly whose name ends with ".Dict.resources";
        /// null where the assembly, the resources or the key is not found.
        /// </summary>
        public object GetLocalizedObject(string assembly, string dictionary, string key, CultureInfo culture)
        {
            var manager = GetResourceManager(assembly, dictionary);
            return manager?.GetObject(key, culture);
        }

        private ResourceManager GetResourceManager(string assemblyName, string dictionary)
        {
            var id = assemblyName + ":" + dictionary;
            lock (managers)
            {
                if (managers.TryGetValue(id, out var manager))
                    return manager;
                var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
                if (assembly == null)
                {
                    try
                    {
                        assembly = Assembly.Load(assemblyName);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + dictionary + ".resources") || n == dictionary + ".resources");
                if (resource != null)
                    manager = new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly);
                managers[id] = manager;
                return manager;
            }
        }
    }
}
