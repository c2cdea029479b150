/*
 * Stores and reads module paths as string values under HKCU\Software\DALDATIX\<admin
 * module>\UpdateModulesPath, where each value name is a module name and its data is the path.
 * Every method opens the Software and DALDATIX keys, then resolves the UpdateModulesPath key
 * through Common, and disposes all three when done. Resolving that key creates it if missing, so
 * even the read methods can create keys.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using DALDATIX.RegistryHelper.Helper;

namespace DALDATIX.RegistryHelper
{
    public static class RegistryAdminHelper
    {
        /// <summary>
        /// Replaces any existing value for modulename; if any key cannot be opened, nothing is
        /// written and no error is raised.
        /// </summary>
        public static void SetModulePath(string adminmodulename, string modulename, string path)
        {
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                if (software != null && daldatix != null)
                {
                    using (RegistryKey module = Common.UpdateModulesPath(adminmodulename))
                    {
                        if (module != null)
                        {
                            module.SetValue(modulename, path);
                        }
                    }
                }
            }
        }

        public static string GetModulePath(string adminmodulename, string modulename)
        {
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                if (software != null && daldatix != null)
                {
                    using (RegistryKey module = Common.UpdateModulesPath(adminmodulename))
                    {
                        if (module != null)
                        {
                            object value = module.GetValue(modulename);
                            // A missing value and an unopened key both give an empty string, so
                            // callers cannot tell either from a path stored as empty.
                            return value == null ? string.Empty : value.ToString();
                        }
                    }
                }
            }

            return string.Empty;
        }

        public static List<ModuleInfo> GetModulesInfo(string adminmodulename)
        {
            var list = new List<ModuleInfo>();
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                if (software != null && daldatix != null)
                {
                    using (RegistryKey module = Common.UpdateModulesPath(adminmodulename))
                    {
                        if (module != null)
                        {
                            // Each value under the key becomes one entry, named by the value name;
                            // a key with no values gives an empty list.
                            var modules = module.GetValueNames();
                            foreach (var item in modules)
                            {
                                list.Add(new ModuleInfo(item, module.GetValue(item).ToString()));
                            }
                        }
                    }
                }
            }
            return list;
        }
    }
}
