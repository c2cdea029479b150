/*
 * Keeps per-module settings as named string values in HKCU\Software\DALDATIX\<module>, with fixed
 * value names for the version and the install path. Writers create the module key on demand
 * through SetModuleKey, while readers only open it through GetModuleKeyValue and fall back to an
 * empty string. InstallModule creates an empty module key, which is the condition IsModuleInstaled
 * checks.
 */
using Microsoft.Win32;

namespace DALDATIX.RegistryHelper
{
    public static class RegistryModuleHelper
    {
        /// <summary>
        /// A module counts as installed once its subkey exists under the DALDATIX key, whether or
        /// not any values are set.
        /// </summary>
        public static bool IsModuleInstaled(string modulename)
        {
            // Reading Daldatix creates the DALDATIX key if missing, so this check can write to the
            // registry.
            using (var sdfomodule = Common.Daldatix.OpenSubKey(modulename))
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                // OpenSubKey returns null when the module subkey does not exist, and that is the
                // case that makes this false.
                return (software != null && daldatix != null && sdfomodule != null);
            }
        }

        public static void InstallModule(string modulename)
        {
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                if (software != null && daldatix != null)
                {
                    // The created key is disposed at once. If the key is new it stays empty, which
                    // is enough for IsModuleInstaled to return true; if it already exists, its
                    // values are left unchanged.
                    using (daldatix.CreateSubKey(modulename))
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Returns an empty string when no version has been set or the module key is missing.
        /// </summary>
        public static string GetVersion(string modulename)
        {
            return GetModuleKeyValue(modulename, "version");
        }

        public static void SetVersion(string modulename, string version)
        {
            SetModuleKey(modulename, "version", version);
        }
        public static void SetInstallModulePath(string modulename, string path)
        {
            SetModuleKey(modulename, "installpath", path);
        }

        public static string GetInstallModulePath(string modulename)
        {
            return GetModuleKeyValue(modulename, "installpath");
        }
        /// <summary>
        /// Creates the module key if needed, so setting any value also marks the module as
        /// installed; an existing value with the same name is replaced.
        /// </summary>
        public static void SetModuleKey(string modulename, string key, string keyvalue)
        {
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                if (software != null && daldatix != null)
                {
                    using (RegistryKey sdfomodule = daldatix.CreateSubKey(modulename))
                    {
                        if (sdfomodule != null)
                        {
                            sdfomodule.SetValue(key, keyvalue);
                        }
                    }
                }
            }
        }

        public static string GetModuleKeyValue(string modulename, string key)
        {
            using (var software = Common.Software)
            using (var daldatix = Common.Daldatix)
            {
                if (software != null && daldatix != null)
                {
                    // Opens the module key read-only instead of creating it, so reading never
                    // creates the module key, although Common.Daldatix still creates DALDATIX.
                    using (RegistryKey sdfomodule = Common.Daldatix.OpenSubKey(modulename))
                    {
                        if (sdfomodule != null)
                        {

                            object val = sdfomodule.GetValue(key);
                            if (val != null)
                            {
                                return val.ToString();
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }
    }
}
